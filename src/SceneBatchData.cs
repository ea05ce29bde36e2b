/*
 * Holds per-scene lists of lightmap, shadow-mask, directional and reflection textures, plus
 * renderers, meshes, lights, terrains and asset references, and passes itself to
 * SceneRefreshHelper during its lifecycle. ExecuteInEditMode makes Awake, Start and OnDestroy run
 * in the editor as well as in play mode.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class SceneBatchData : MonoBehaviour
{
    /// <summary>
    /// Inline initializers keep every list non-null on a freshly added component.
    /// </summary>
    public List<Texture2D> NearLightmaps = new List<Texture2D>();

    public List<Texture2D> FarLightmaps = new List<Texture2D>();
    public List<Texture2D> ShadowMaskMaps = new List<Texture2D>();
    public List<Texture2D> DirectionalMaps = new List<Texture2D>();
    public List<Texture2D> ReflectionProbeMaps = new List<Texture2D>();
    public List<Texture2D> ReflectionBlendMaps = new List<Texture2D>();

    public List<int> LightmapIndices = new List<int>();
    public List<Renderer> BatchRenderers = new List<Renderer>();
    public List<int> BatchRendererIds = new List<int>();
    public List<Vector4> LightmapScaleOffsets = new List<Vector4>();
    public List<Mesh> BatchMeshes = new List<Mesh>();

    public List<Renderer> ShadowRenderers = new List<Renderer>();
    public List<Light> BatchLights = new List<Light>();
    public List<int> LightIds = new List<int>();

    public List<Terrain> BatchTerrains = new List<Terrain>();
    public List<int> TerrainIds = new List<int>();
    public List<Vector4> TerrainScaleOffsets = new List<Vector4>();
    public List<string> BatchAssetPaths = new List<string>();
    public List<int> BatchAssetIds = new List<int>();

    /// <summary>
    /// Unlike the lists, this array has no initializer and stays null until something assigns it.
    /// </summary>
    public int[] ObjectIds;

    public bool IsEnabled;

    public Texture2D PreviewTexture;

    void Start () 
    {
        SceneRefreshHelper.RefreshSceneObjects(this.gameObject.scene, this);
    }

    void OnDestroy()
    {
        // Unity also calls OnDestroy when the scene holding this object unloads, so the helper is
        // called then too.
        SceneRefreshHelper.UnloadScene(this);
    }

    /// <summary>
    /// Awake runs before Start, so RefreshScene with false is applied first and RefreshSceneObjects
    /// follows once every object in the scene has awoken.
    /// </summary>
    void Awake()
    {
        SceneRefreshHelper.RefreshScene(this.gameObject.scene, this, false);
    }
}
