// Stand-in for the Unity engine's player loop. This class is not Unity's API: it is the stand-in's
// own surface for the host (register a scene, run a frame, press a key, reset between tests).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        public const float FrameTime = 0.02f;

        internal class Routine
        {
            public IEnumerator body;
            public MonoBehaviour owner;
            public double wakeAt;
            public bool done;
        }

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static string pendingScene;
        static double time;
        internal static KeyCode? pressed, nextKey;

        public static string SceneName { get; private set; }

        /// <summary>The build of a scene: it creates the scene's objects as the editor laid them out.</summary>
        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        internal static void Load(string name) { pendingScene = name; }

        /// <summary>Takes the object and its children out of the scene: no lifecycle calls, not found.</summary>
        public static GameObject Prefab(GameObject go)
        {
            foreach (GameObject o in Tree(go)) objects.Remove(o);
            return go;
        }

        public static void PressKey(KeyCode key) { nextKey = key; }

        /// <summary>Forgets every object, scene state and the PlayerPrefs read from disk.</summary>
        public static void Reset()
        {
            objects.Clear();
            destroyed.Clear();
            touching.Clear();
            pendingScene = SceneName = null;
            pressed = nextKey = null;
            PlayerPrefs.Forget();
        }

        /// <summary>Active scene objects, the loaded scene's before those kept through loads.</summary>
        internal static List<GameObject> Active() { return objects.FindAll(go => go.activeInHierarchy); }

        static List<GameObject> Tree(GameObject root)
        {
            var all = new List<GameObject> { root };
            foreach (Transform child in root.transform.children) all.AddRange(Tree(child.gameObject));
            return all;
        }

        static IEnumerable<MonoBehaviour> Scripts(IEnumerable<GameObject> gos)
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in gos)
                foreach (Component c in go.components)
                    if (c is MonoBehaviour mb) list.Add(mb);
            return list;
        }

        /// <summary>Calls a message method if the script has it; an exception is printed and the frame goes on.</summary>
        static void Send(MonoBehaviour script, string method, params object[] args)
        {
            for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(Fields))
                    if (m.Name == method && m.GetParameters().Length == args.Length)
                    {
                        try { m.Invoke(script, args); }
                        catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
                        return;
                    }
        }

        static void Awake(IEnumerable<GameObject> gos)
        {
            // Awake is sent here even to scripts on inactive objects, unlike Unity, which holds
            // back Awake until the object is first active.
            foreach (MonoBehaviour s in Scripts(gos))
                if (!s.awoken) { s.awoken = true; Send(s, "Awake"); }
        }

        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            GameObject copy = Copy(original, null, map);
            foreach (var pair in map)
                if (pair.Key is Component from && !(from is Transform))
                    for (Type t = from.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(Fields))
                        {
                            // Every field is copied here, private ones included, unlike Unity's
                            // Instantiate, which copies only serialized fields.
                            object value = f.GetValue(from), mapped;
                            if (value != null && map.TryGetValue(value, out mapped)) value = mapped;
                            f.SetValue(pair.Value, value);
                        }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Awake(Tree(copy));
            return copy;
        }

        static GameObject Copy(GameObject from, Transform parent, Dictionary<object, object> map)
        {
            var to = new GameObject(from.name + (parent == null ? "(Clone)" : "")) { tag = from.tag, activeSelf = from.activeSelf };
            to.transform.SetParent(parent);
            to.transform.position = from.transform.position;
            map[from] = to;
            map[from.transform] = to.transform;
            foreach (Component c in from.components)
                if (!(c is Transform))
                {
                    var made = (Component)Activator.CreateInstance(c.GetType());
                    made.gameObject = to;
                    to.components.Add(made);
                    map[c] = made;
                }
            foreach (Transform child in from.transform.children) Copy(child.gameObject, to.transform, map);
            return to;
        }

        internal static void Step(Routine r)
        {
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Console.WriteLine(e); more = false; }
            if (!more || r.done) { r.done = true; r.owner.routines.Remove(r); return; }
            var wait = r.body.Current as WaitForSeconds;
            r.wakeAt = time + (wait == null ? 0 : wait.seconds);
        }

        /// <summary>
        /// One frame: a pending scene load, Start, Update, coroutines, 2D trigger enters, then the
        /// destroys of this frame.
        /// </summary>
        public static void Frame()
        {
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                foreach (GameObject go in objects.ToArray())
                    if (go.transform.parent == null && !go.kept) Gone(go);
                List<GameObject> kept = objects;
                objects = new List<GameObject>();
                SceneName = name;
                scenes[name]();
                var fresh = new List<GameObject>(objects);
                objects.AddRange(kept);
                Awake(fresh);
                foreach (MonoBehaviour s in Scripts(objects)) Send(s, "OnLevelWasLoaded");
            }
            pressed = nextKey;
            nextKey = null;
            time += FrameTime;
            List<MonoBehaviour> live = new List<MonoBehaviour>(Scripts(Active()));
            foreach (MonoBehaviour s in live)
                if (!s.started && s.gameObject.activeInHierarchy) { s.started = true; Send(s, "Start"); }
            foreach (MonoBehaviour s in live)
                if (s.started && s.gameObject.activeInHierarchy) Send(s, "Update");
            foreach (MonoBehaviour s in Scripts(objects))
                foreach (Routine r in s.routines.ToArray())
                    if (!r.done && r.wakeAt <= time + 1e-6) Step(r);
            // Trigger enters are sent here after Update and coroutines, unlike Unity, which sends
            // them from its physics step before Update.
            Triggers();
            foreach (GameObject go in destroyed) Gone(go);
            destroyed.Clear();
            pressed = null;
        }

        static void Gone(GameObject go)
        {
            go.transform.SetParent(null);
            foreach (GameObject o in Tree(go))
            {
                // No OnDestroy or OnDisable is sent here, unlike Unity.
                o.gone = true;
                objects.Remove(o);
                foreach (MonoBehaviour s in Scripts(new[] { o })) s.StopAllCoroutines();
            }
        }

        static void Triggers()
        {
            BoxCollider2D[] boxes = Object.FindObjectsOfType<BoxCollider2D>();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < boxes.Length; i++)
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    BoxCollider2D a = boxes[i], b = boxes[j];
                    Vector3 pa = a.transform.position, pb = b.transform.position;
                    // Any two overlapping boxes with a trigger among them count here with no
                    // Rigidbody2D, unlike Unity, which sends trigger messages only when one of the
                    // pair has a Rigidbody2D. No OnTriggerExit2D is ever sent here.
                    if ((a.isTrigger || b.isTrigger)
                        && Math.Abs(pa.x - pb.x) < (a.size.x + b.size.x) / 2 && Math.Abs(pa.y - pb.y) < (a.size.y + b.size.y) / 2)
                    {
                        now.Add((a, b));
                        if (touching.Contains((a, b))) continue;
                        foreach (MonoBehaviour s in Scripts(new[] { a.gameObject })) Send(s, "OnTriggerEnter2D", b);
                        foreach (MonoBehaviour s in Scripts(new[] { b.gameObject })) Send(s, "OnTriggerEnter2D", a);
                    }
                }
            touching = now;
        }
    }
}
