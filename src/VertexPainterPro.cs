using System.Collections.Generic;
using Object = UnityEngine.Object;
using UnityEngine;

public class SceneHelper : MonoBehaviour
{
}

/// <summary>
/// Only one of these can sit on a GameObject; Unity stores and shows its public fields per
/// component.
/// </summary>
[ExecuteInEditMode, DisallowMultipleComponent]
public class BakeSettings : MonoBehaviour
{
	public Color TintColor = Color.white;
    public float Intensity = 1;
    public float Threshold = .01f;
    public int Resolution = 16;
    public int Samples = 1;
	public Texture2D MaskTexture;
	public bool ShowPreview = false;
	public bool ClampOutput = false;
	public bool InvertMask = false;
	public float Strength = 1.0f;
	public float Tolerance = .01f;
	public float Softness = .01f;
	public float MinValue;
	public float MaxValue;
	public int Iterations;

	/// <summary>
	/// Unity does not serialize static fields, so this one value is shared by every instance and is
	/// not saved with the scene.
	/// </summary>
	public static int InstanceCount = 0;
}

[ExecuteInEditMode, DisallowMultipleComponent]
public class MeshBakeVolume : MonoBehaviour
{
    public Color GizmoColor = Color.white;
    public float Opacity = 1;
    public float GizmoRadius = 100f;
    public int MaxSamples = 256;
    public int BatchSize = 16;
	public int Density;
    public int Step = 1;
	public Texture2D ProbeTexture;
	public bool AutoRefresh = true;
	public bool ShowBounds = true;
    public float Padding = 1;
	public int DefaultIndex = -2;
	/// <summary>
	/// Static, so one list is shared by every volume and is rebuilt empty on each domain reload.
	/// </summary>
	public static List<MeshFilter> MeshFilters = new List<MeshFilter>();
	public static int ActiveCount = 0;

	/// <summary>
	/// The editor calls this only while the object is selected.
	/// </summary>
	private void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.yellow;
		MeshRenderer meshRenderer = gameObject.GetComponent<MeshRenderer>();
		// Without a MeshRenderer there are no bounds, so nothing is drawn.
		if (meshRenderer != null)
		{
			// The renderer's world-space bounds center the sphere on the rendered mesh, not on the
			// transform's pivot.
			Gizmos.DrawWireSphere(meshRenderer.bounds.center, GizmoRadius);
		}
	}
}
