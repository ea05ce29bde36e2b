// Does the engine's part on input of its own.
using System;
using System.Linq;
using UnityEngine;

// LoadScene(2) stores index 1 with scale-offset (0.5, 0.5, 0, 0), and LoadScene(3) stores index 2
// with thirds.
SceneBatchData first = LoadScene(2), second = LoadScene(3);
Print(first, second);
GameObject selected = new GameObject();
selected.AddComponent<MeshBakeVolume>();
selected.AddComponent<MeshRenderer>().bounds.center = new Vector3 { x = 1, y = 2, z = 3 };
// SendMessage runs OnDrawGizmosSelected on each component that has it, and any sphere it draws is
// recorded in Gizmos.WireSpheres.
selected.SendMessage("OnDrawGizmosSelected");
Console.WriteLine("gizmos (centre, radius, colour): " + string.Join(", ", Gizmos.WireSpheres));
// The second scene is printed again after the first scene's object gets OnDestroy, so the output
// shows where its renderer points then.
first.gameObject.SendMessage("OnDestroy");
Print(second);

// Builds one scene's data on a fresh object with lightmapCount blank textures and one renderer on
// the root. It then sends Awake and Start in that order.
static SceneBatchData LoadScene(int lightmapCount)
{
    GameObject root = new GameObject();
    SceneBatchData data = root.AddComponent<SceneBatchData>();
    data.NearLightmaps.AddRange(Enumerable.Range(0, lightmapCount).Select(i => new Texture2D()));
    data.BatchRenderers.Add(root.AddComponent<MeshRenderer>());
    // The stored index is the scene's last lightmap, counted within this scene alone.
    data.LightmapIndices.Add(lightmapCount - 1);
    data.LightmapScaleOffsets.Add(new Vector4 { x = 1f / lightmapCount, y = 1f / lightmapCount });
    root.SendMessage("Awake");
    root.SendMessage("Start");
    return data;
}

static void Print(params SceneBatchData[] scenes)
{
    Console.WriteLine($"{LightmapSettings.lightmaps.Length} lightmaps; renderers (index, scale-offset): " + string.Join(", ",
        scenes.Select(scene => (scene.BatchRenderers[0].lightmapIndex, scene.BatchRenderers[0].lightmapScaleOffset))));
}
