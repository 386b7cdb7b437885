// Stand-in for the Unity engine (UnityEngine): only the members that the scripts in src/ call, plus
// the few the host needs. The frame loop, scenes and lifecycle calls live in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            return Engine.Clone(original, position, rotation);
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(GameObject obj)
        {
            if (obj != null) Engine.destroyed.Add(obj);
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            target.kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in Engine.Active())
            {
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.components)
                    if (type.IsInstanceOfType(c)) found.Add(c);
            }
            return found.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true, kept, gone;
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && !gone && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// SetActive only flips the flag here; Unity would also send OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            return components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray();
        }

        /// <summary>Creates the component with its [Serializable] class fields, as Unity's serializer does.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            for (Type t = typeof(T); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(Engine.Fields))
                    if (f.GetValue(c) == null && f.FieldType.IsClass && f.FieldType.IsDefined(typeof(SerializableAttribute), false) && f.FieldType.GetConstructor(Type.EmptyTypes) != null)
                        f.SetValue(c, Activator.CreateInstance(f.FieldType));
            components.Add(c);
            return c;
        }

        /// <summary>An active object by path from a root ("/A/B") or by bare name.</summary>
        public static GameObject Find(string name)
        {
            // A name without a leading slash is matched whole here, slashes included, unlike
            // Unity's Find, which reads any slash in the name as a path step.
            if (!name.StartsWith("/"))
                return Engine.Active().Find(go => go.name == name);
            GameObject at = null;
            foreach (string part in name.Substring(1).Split('/'))
            {
                at = Engine.Active().Find(go => go.name == part && go.transform.parent == (at == null ? null : at.transform));
                if (at == null) return null;
            }
            return at;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.Active().Find(go => go.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    /// <summary>Position only: no rotation or scale acts on children.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        Vector3 localPosition;
        internal readonly List<Transform> children = new List<Transform>();
        public Quaternion rotation { get; set; }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        /// <summary>Keeps the world position.</summary>
        public void SetParent(Transform p)
        {
            Vector3 world = position;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = p;
            if (p != null) p.children.Add(this);
            position = world;
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Engine.Routine> routines = new List<Engine.Routine>();

        /// <summary>Runs the coroutine at once up to its first yield.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Engine.Routine { body = routine, owner = this };
            routines.Add(r);
            Engine.Step(r);
        }

        public void StopAllCoroutines()
        {
            foreach (var r in routines) r.done = true;
            routines.Clear();
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    /// <summary>Art is a blank placeholder: a sprite is its name.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class TextAsset : Object
    {
        public string text { get; private set; }
        public TextAsset(string text) { this.text = text; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;
        /// <summary>
        /// Play only sets isPlaying and nothing here ever clears it, unlike Unity, where isPlaying
        /// turns false once the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum KeyCode { A, F, H, U, Y }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Engine.pressed == key; }
    }

    public static class Time
    {
        /// <summary>
        /// The value is fixed at one frame step here; Unity reports the real time the last frame
        /// took.
        /// </summary>
        public static float deltaTime { get { return Engine.FrameTime; } }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max) { return random.Next(min, max); }
        /// <summary>Both bounds are included.</summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        /// <summary>PERSISTENT_DATA_PATH, else a fixed folder under the user's home; made if missing.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".case-simulator");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>There is no browser or mail program here: the address is printed.</summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
    }

    /// <summary>Kept in PlayerPrefs.json under Application.persistentDataPath, written at each change.</summary>
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> ints = new Dictionary<string, int>();
            public Dictionary<string, float> floats = new Dictionary<string, float>();
            public Dictionary<string, string> strings = new Dictionary<string, string>();
        }

        static Store store;
        internal static void Forget() { store = null; }

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static Store Data
        {
            get
            {
                if (store == null)
                    store = File.Exists(FilePath) ? JsonConvert.DeserializeObject<Store>(File.ReadAllText(FilePath)) : new Store();
                return store;
            }
        }

        static T Get<T>(Dictionary<string, T> map, string key, T missing) { T v; return map.TryGetValue(key, out v) ? v : missing; }
        /// <summary>
        /// Every Set writes the whole file at once here, unlike Unity, which keeps changes in
        /// memory until PlayerPrefs.Save or a normal quit.
        /// </summary>
        static void Set<T>(Dictionary<string, T> map, string key, T value) { map[key] = value; Save(); }

        public static int GetInt(string key) { return Get(Data.ints, key, 0); }
        public static float GetFloat(string key) { return Get(Data.floats, key, 0f); }
        public static string GetString(string key) { return Get(Data.strings, key, ""); }
        public static void SetInt(string key, int value) { Set(Data.ints, key, value); }
        public static void SetFloat(string key, float value) { Set(Data.floats, key, value); }
        public static void SetString(string key, string value) { Set(Data.strings, key, value); }
        public static void Save() { File.WriteAllText(FilePath, JsonConvert.SerializeObject(Data)); }
    }
}
