// A plain stand-in for the Unity engine: only what src/, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public struct Scene { }
}

namespace UnityEngine
{
    using UnityEngine.SceneManagement;

    public class ExecuteInEditMode : Attribute { }
    public class DisallowMultipleComponent : Attribute { }
    public class SerializeField : Attribute { }
    public class Object { }
    public class MonoBehaviour : Component { }
    public class ScriptableObject : Object { }
    public class Texture2D : Object { }
    public class Mesh : Object { }
    public class Light : Component { }
    public class MeshFilter : Component { }
    public class MeshRenderer : Renderer { }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class GameObject : Object
    {
        public Scene scene;
        List<Component> components = new List<Component>();

        /// <summary>
        /// Unlike Unity, where AddComponent on an active object calls Awake at once, this stub only
        /// creates and records the component, and callers send Awake themselves.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Unlike Unity, a method name that no component has is skipped silently instead of logging
        /// an error, and every component is tried, not only MonoBehaviours.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public
                    | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }

    public class Renderer : Component
    {
        public Bounds bounds;
        public int lightmapIndex = -1;
        public Vector4 lightmapScaleOffset;
    }

    public class Terrain : Component
    {
        public int lightmapIndex = -1;
        public Vector4 lightmapScaleOffset;
    }

    public struct Vector3
    {
        public float x, y, z;
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public override string ToString() => $"({x}, {y}, {z}, {w})";
    }

    public struct Bounds
    {
        public Vector3 center;
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color white = new Color { r = 1, g = 1, b = 1, a = 1 };
        public static Color yellow = new Color { r = 1, g = 0.92f, b = 0.016f, a = 1 };
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public class LightmapData
    {
        public Texture2D lightmapColor, lightmapDir, shadowMask;
    }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps = new LightmapData[0];
    }

    // Draws nothing: records each wire sphere with the colour set at that moment.
    public static class Gizmos
    {
        public static Color color;
        public static List<(Vector3 center, float radius, Color color)> WireSpheres = new();

        public static void DrawWireSphere(Vector3 center, float radius)
        {
            WireSpheres.Add((center, radius, color));
        }
    }
}
