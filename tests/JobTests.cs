/*
 * Xunit tests that drive the stub engine by hand, adding components and sending Awake, Start,
 * OnDestroy or OnDrawGizmosSelected through SendMessage. Results are read from the static
 * Gizmos.WireSpheres list and LightmapSettings.lightmaps array, and from the renderers' and
 * terrain's lightmap fields.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
    [Fact]
    public void SelectedVolumeDrawsOneYellowSphereOnlyWithMeshRenderer()
    {
        // WireSpheres is static, so it is emptied first and the single-sphere check counts only
        // this test's drawing.
        Gizmos.WireSpheres.Clear();
        GameObject selected = new GameObject();
        selected.AddComponent<MeshBakeVolume>().GizmoRadius = 7;
        selected.SendMessage("OnDrawGizmosSelected");
        // With no MeshRenderer on the object yet, nothing is drawn.
        Assert.Empty(Gizmos.WireSpheres);
        Vector3 center = new Vector3 { x = 1, y = 2, z = 3 };
        selected.AddComponent<MeshRenderer>().bounds.center = center;
        selected.SendMessage("OnDrawGizmosSelected");
        Assert.Equal((center, 7f, Color.yellow), Assert.Single(Gizmos.WireSpheres));
    }

    [Fact]
    public void LoadedScenesShareTheGlobalLightmapsInLoadOrder()
    {
        Texture2D a = new Texture2D(), b = new Texture2D();
        Renderer lit = new MeshRenderer(), unlit = new MeshRenderer(), second = new MeshRenderer();
        Terrain terrain = new Terrain();
        Vector4 near = new Vector4 { x = 1 }, far = new Vector4 { x = 2 };
        SceneBatchData firstScene = new GameObject().AddComponent<SceneBatchData>();
        firstScene.NearLightmaps.AddRange([a, a]);
        firstScene.DirectionalMaps.Add(b);
        // The null renderer at position 1 is skipped while its index 0 still holds its slot, which
        // keeps unlit paired with index -1.
        firstScene.BatchRenderers.AddRange([lit, null, unlit]);
        firstScene.LightmapIndices.AddRange([1, 0, -1]);
        firstScene.LightmapScaleOffsets.AddRange([near, near, near]);
        SceneBatchData secondScene = new GameObject().AddComponent<SceneBatchData>();
        secondScene.NearLightmaps.AddRange([b, b]);
        secondScene.BatchRenderers.Add(second);
        secondScene.LightmapIndices.Add(0);
        secondScene.LightmapScaleOffsets.Add(near);
        secondScene.BatchTerrains.Add(terrain);
        secondScene.TerrainIds.Add(1);
        secondScene.TerrainScaleOffsets.Add(far);
        foreach (SceneBatchData scene in new[] { firstScene, secondScene })
        {
            scene.gameObject.SendMessage("Awake");
            scene.gameObject.SendMessage("Start");
        }
        // Load order decides the array: the first scene's two colour maps come before the second
        // scene's two.
        Assert.Equal([a, a, b, b], LightmapSettings.lightmaps.Select(l => l.lightmapColor));
        Assert.Same(b, LightmapSettings.lightmaps[0].lightmapDir);
        // The expected values are lit 1+0, unlit -1 unchanged, second 0+2 and terrain 1+2, since
        // the first scene holds two lightmaps.
        Assert.Equal((1, -1, 2, near, 3, far), (lit.lightmapIndex, unlit.lightmapIndex,
            second.lightmapIndex, second.lightmapScaleOffset, terrain.lightmapIndex, terrain.lightmapScaleOffset));

        firstScene.gameObject.SendMessage("OnDestroy");
        Assert.Equal([b, b], LightmapSettings.lightmaps.Select(l => l.lightmapColor));
        // With the first scene gone its offset of 2 drops, so second returns to 0 and terrain to
        // 1.
        Assert.Equal((0, 1), (second.lightmapIndex, terrain.lightmapIndex));
    }
}
