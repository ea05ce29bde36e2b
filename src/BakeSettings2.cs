/*
 * A plain value type bundling texture bake options: source and target sizes, mip and compression
 * flags, color-space and import flags, UV scale and offset, brightness and a label.
 */
using UnityEngine;

public struct BakeSettings2
{
    public string AssetName;
    public int SourceWidth;
    public int SourceHeight;
    public int TargetWidth;
    public int TargetHeight;
    public int MipLevel;
    public bool UseCompression;
    public bool UseMipmaps;
    public bool IsLinear;
    public bool IsNormalMap;
    public bool AlphaIsTransparency;
    public int AnisoLevel;
    public float ScaleX;
    public float ScaleY;
    public float OffsetX;
    public float OffsetY;
    public float Brightness;
    public bool IsEnabledOverride;
    public bool IsReadOnly;
    public string Label;
}
