// Stand-in for the Unity engine: only the members that the scripts call, so that they build and run
// outside Unity. The host (example/) plays Unity's part: it creates objects, sets Time.deltaTime and
// sends "Update" each frame.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text.Json;

    public class Object
    {
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : class
        {
            return this.gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field here. In Unity, enabled is a property, and changing it calls
        /// OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class GameObject : Object
    {
        private readonly List<Component> _components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public string name { get; set; }

        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// In this stub this only flips the flag. In Unity, activating or deactivating an object
        /// also calls OnEnable or OnDisable on its components.
        /// </summary>
        public void SetActive(bool value)
        {
            this.activeSelf = value;
        }

        /// <summary>Adds the component and calls its Awake, as Unity does.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            this._components.Add(component);
            // Awake runs here even when the object is inactive, unlike Unity, which delays Awake
            // until the object is activated; OnEnable and Start are not called here.
            Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            return this._components.OfType<T>().FirstOrDefault();
        }

        /// <summary>Calls the named method on each component that has one.</summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in this._components.ToList())
            {
                // Only parameterless methods are found here, and components without the method are
                // skipped silently. By default, Unity logs an error when no component receives the
                // message.
                Call(component, methodName);
            }
        }

        private static void Call(Component component, string methodName)
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(component, null);
        }
    }

    public class Camera : Behaviour
    {
        public float farClipPlane = 1000f;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { this.isPlaying = true; }

        public void Stop() { this.isPlaying = false; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { this.isPlaying = true; }

        public void Stop() { this.isPlaying = false; }
    }

    public class Terrain : Behaviour
    {
        public static Terrain activeTerrain;
        public float detailObjectDensity = 1f;

        private void Awake()
        {
            activeTerrain = this;
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    public static class Resources
    {
        /// <summary>Reads the shipped file Resources/&lt;path&gt;.* beside the build; null when there is none.</summary>
        public static T Load<T>(string path) where T : Object
        {
            var fullPath = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            var directory = Path.GetDirectoryName(fullPath);
            var file = Directory.Exists(directory) ? Directory.GetFiles(directory, Path.GetFileName(fullPath) + ".*").FirstOrDefault() : null;
            // Asking for any type other than TextAsset gives null here even when the file exists,
            // unlike Unity, which loads other asset types.
            return file == null ? null : new TextAsset(File.ReadAllText(file)) as T;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }
    }

    public static class Mathf
    {
        public static int Min(int a, int b)
        {
            return Math.Min(a, b);
        }

        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(f);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1f, 1f, 1f); }
        }
    }

    /// <summary>Values live in memory; Save writes them to a file beside the build that a later start reads.</summary>
    public static class PlayerPrefs
    {
        private static readonly string FilePath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
        private static readonly Dictionary<string, string> Values = File.Exists(FilePath)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
            : new Dictionary<string, string>();

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(FilePath);
        }
    }

    public enum SystemLanguage
    {
        English,
        Russian,
        Italian,
        German,
        French,
        Spanish,
        Portuguese,
        Polish,
        Turkish,
        Unknown
    }

    public static class Application
    {
        /// <summary>The language of the current UI culture.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                var culture = CultureInfo.CurrentUICulture;
                while (!culture.Equals(CultureInfo.InvariantCulture))
                {
                    if (Enum.TryParse(culture.EnglishName, out SystemLanguage language))
                    {
                        return language;
                    }

                    culture = culture.Parent;
                }

                return SystemLanguage.Unknown;
            }
        }
    }

    public enum ShadowQuality { Disable, HardOnly, All }

    public enum ShadowProjection { CloseFit, StableFit }

    public enum ShadowResolution { Low, Medium, High, VeryHigh }

    public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

    /// <summary>
    /// These fields only store values in this stub; in Unity, setting them changes rendering.
    /// </summary>
    public static class QualitySettings
    {
        public static ShadowQuality shadows;
        public static ShadowProjection shadowProjection;
        public static float shadowDistance;
        public static ShadowResolution shadowResolution;
        public static float shadowNearPlaneOffset;
        public static int shadowCascades;
        public static bool softParticles;
        public static bool softVegetation;
        public static int antiAliasing;
        public static AnisotropicFiltering anisotropicFiltering;
        public static int masterTextureLimit;
        public static int pixelLightCount;
    }
}
