/*
 * Builds the single global lightmap array from the scenes in LoadedScenes and points each scene's
 * renderers and terrains into it. A scene's lightmaps start after the NearLightmaps of every scene
 * registered before it, so each stored per-scene index is shifted by that sum. RefreshScene
 * registers a scene once and rebuilds the array. UnloadScene removes a scene, rebuilds the array
 * and re-points every scene that remains.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Keeps the loaded scenes in load order; the global lightmap set holds their lightmaps in turn.
/// </summary>
public static class SceneRefreshHelper
{
    static List<SceneBatchData> LoadedScenes = new List<SceneBatchData>();

    public static void RefreshScene(Scene scene, SceneBatchData data, bool refreshObjects)
    {
        if (!LoadedScenes.Contains(data))
        {
            LoadedScenes.Add(data);
        }
        RebuildLightmaps();
        if (refreshObjects)
        {
            RefreshSceneObjects(scene, data);
        }
    }

    public static void RefreshSceneObjects(Scene scene, SceneBatchData data)
    {
        // Offset is the lightmap count of the scenes ahead of data. For example, a first scene
        // with 2 maps moves the second scene's stored index 1 to 3. If data isn't registered,
        // TakeWhile runs over every scene and the offset is the total count.
        int offset = LoadedScenes.TakeWhile(loaded => loaded != data).Sum(loaded => loaded.NearLightmaps.Count);
        // The index and scale-offset lists are read with the same i as BatchRenderers, so they
        // must be at least as long. A null renderer still keeps its slot, which keeps the later
        // entries paired.
        for (int i = 0; i < data.BatchRenderers.Count; i++)
        {
            if (data.BatchRenderers[i] != null)
            {
                data.BatchRenderers[i].lightmapIndex = Shift(data.LightmapIndices[i], offset);
                data.BatchRenderers[i].lightmapScaleOffset = data.LightmapScaleOffsets[i];
            }
        }
        for (int i = 0; i < data.BatchTerrains.Count; i++)
        {
            if (data.BatchTerrains[i] != null)
            {
                data.BatchTerrains[i].lightmapIndex = Shift(data.TerrainIds[i], offset);
                data.BatchTerrains[i].lightmapScaleOffset = data.TerrainScaleOffsets[i];
            }
        }
    }

    // The scenes still loaded are pointed at their lightmaps again, whose indices may move down.
    public static void UnloadScene(SceneBatchData data)
    {
        LoadedScenes.Remove(data);
        RebuildLightmaps();
        foreach (SceneBatchData loaded in LoadedScenes)
        {
            RefreshSceneObjects(loaded.gameObject.scene, loaded);
        }
    }

    // A negative stored index means no lightmap and stays as it is.
    static int Shift(int index, int offset)
    {
        return index < 0 ? index : index + offset;
    }

    /// <summary>
    /// The array is rebuilt from scratch in LoadedScenes order, so after a removal the later
    /// scenes' maps move down to fill the gap.
    /// </summary>
    static void RebuildLightmaps()
    {
        List<LightmapData> lightmaps = new List<LightmapData>();
        foreach (SceneBatchData loaded in LoadedScenes)
        {
            for (int i = 0; i < loaded.NearLightmaps.Count; i++)
            {
                // The directional and shadow-mask lists may be shorter than NearLightmaps, and
                // ElementAtOrDefault gives null for their missing entries.
                lightmaps.Add(new LightmapData
                {
                    lightmapColor = loaded.NearLightmaps[i],
                    lightmapDir = loaded.DirectionalMaps.ElementAtOrDefault(i),
                    shadowMask = loaded.ShadowMaskMaps.ElementAtOrDefault(i)
                });
            }
        }
        LightmapSettings.lightmaps = lightmaps.ToArray();
    }
}
