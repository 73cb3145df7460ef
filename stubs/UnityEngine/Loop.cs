// Stand-in for the Unity engine's player loop: the frame that the host drives, the pointer that it
// moves, trigger checks, destroys and scene loading. Scenes are built in code by builders that the
// host registers, since there are no scene files. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Loop
    {
        internal class Routine { internal MonoBehaviour owner; internal IEnumerator steps; internal double due; internal int frame; }
        internal class Call { internal MonoBehaviour owner; internal string method; internal double due; }

        public const float step = 0.02f;
        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<Object> doomed = new List<Object>();
        internal static List<Routine> routines = new List<Routine>();
        internal static List<Call> invokes = new List<Call>();
        internal static string nextScene;
        internal static double now;
        static int frame;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static GameObject hover, lastHover, pressed;
        static bool pressing, releasing;

        public static void Scene(string name, Action build) { builders[name] = build; }

        // Objects made to serve as prefabs are kept out of the scene.
        public static GameObject Prefab(GameObject g)
        {
            roots.Remove(g);
            g.prefab = true;
            return g;
        }

        public static GameObject[] Roots() { return roots.FindAll(g => g.activeInHierarchy).ToArray(); }

        // Forgets every object and pending call, as a new start of the program.
        public static void Reset()
        {
            roots.Clear(); doomed.Clear(); routines.Clear(); invokes.Clear(); touching.Clear();
            nextScene = null; now = 0; Time.time = 0;
            hover = lastHover = pressed = null;
            Application.loadedLevelName = "";
        }

        public static void Point(GameObject target) { hover = target; }
        public static void Press() { pressing = true; }
        public static void Release() { releasing = true; }

        public static void Run(float seconds)
        {
            // Unity's frames vary in length, but here each frame is exactly 0.02 s, so waiting 1
            // second runs 50 frames.
            for (int i = 0; i < Math.Round(seconds / step); i++) Frame();
        }

        public static void Frame()
        {
            frame++;
            now += step;
            Time.time = (float)now;
            Time.deltaTime = step;
            // Unity calls Awake and OnEnable before Start, but this loop never sends either of
            // them, so a script's setup runs only from Start.
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && Live(b)) { b.started = true; Send(b, "Start"); }
            Pointer();
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b)) Send(b, "Update");
            foreach (Routine r in routines.ToArray())
            {
                if (r.frame == frame || r.due > now + 1e-6) continue;
                routines.Remove(r);
                if (r.owner.gameObject.activeInHierarchy) Resume(r);
            }
            foreach (Call c in invokes.ToArray())
            {
                if (c.due > now + 1e-6) continue;
                invokes.Remove(c);
                if (c.owner != null) Send(c.owner, c.method);
            }
            Triggers();
            Input.down = Input.up = false;
            foreach (Object o in doomed) Remove(o);
            doomed.Clear();
            if (nextScene != null) Load();
        }

        internal static void Resume(Routine r)
        {
            r.frame = frame;
            if (!r.steps.MoveNext()) return;
            r.due = now + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
            routines.Add(r);
        }

        // Every object active in the hierarchy, parents before children.
        internal static List<GameObject> Active()
        {
            List<GameObject> all = new List<GameObject>();
            foreach (GameObject g in roots.ToArray()) Walk(g, all);
            return all;
        }

        static void Walk(GameObject g, List<GameObject> all)
        {
            if (!g.activeInHierarchy) return;
            all.Add(g);
            foreach (Transform t in g.transform) Walk(t.gameObject, all);
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> all = new List<MonoBehaviour>();
            foreach (GameObject g in Active())
                foreach (Component c in g.components)
                    if (c is MonoBehaviour b) all.Add(b);
            return all;
        }

        static bool Live(MonoBehaviour b) { return b.enabled && b.gameObject.activeInHierarchy; }

        static MethodInfo Method(Type t, string message)
        {
            if (!methods.TryGetValue((t, message), out MethodInfo m))
                methods[(t, message)] = m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m;
        }

        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo m = Method(b.GetType(), message);
            if (m != null && m.GetParameters().Length == args.Length) m.Invoke(b, args);
        }

        static void SendAll(GameObject g, string message, params object[] args)
        {
            foreach (Component c in g.components.ToArray())
                if (c is MonoBehaviour b) Send(b, message, args);
        }

        // An object takes pointer messages only while it has an enabled collider of some size.
        static bool Takes(GameObject g)
        {
            if (g == null || !g.activeInHierarchy) return false;
            Collider2D c = g.GetComponent<Collider2D>();
            BoxCollider2D box = c as BoxCollider2D;
            return c != null && c.enabled && (box == null || box.size.x != 0 || box.size.y != 0);
        }

        /// <summary>
        /// Unity finds the object under the mouse by a raycast and also sends OnMouseEnter and
        /// OnMouseUpAsButton. Here the host names the object with Point, and neither of those two
        /// messages is sent.
        /// </summary>
        static void Pointer()
        {
            if (lastHover != hover && Takes(lastHover)) SendAll(lastHover, "OnMouseExit");
            lastHover = hover;
            if (pressing)
            {
                Input.down = true;
                pressed = Takes(hover) ? hover : null;
                if (pressed != null) SendAll(pressed, "OnMouseDown");
            }
            if (Takes(hover)) SendAll(hover, "OnMouseOver");
            if (releasing)
            {
                Input.up = true;
                if (pressed != null) SendAll(pressed, "OnMouseUp");
                pressed = null;
            }
            pressing = releasing = false;
        }

        // OnTriggerEnter2D goes to both sides when the boxes of two enabled colliders begin to overlap.
        static void Triggers()
        {
            // Unity sends OnTriggerEnter2D only when a collider is marked as a trigger and a
            // Rigidbody2D takes part. This stub ignores both, as well as the offset and scale of
            // the boxes. It fires when any two enabled colliders begin to overlap, provided the
            // first of the pair has a receiver, and it looks at only each object's first collider.
            List<Collider2D> all = new List<Collider2D>();
            foreach (GameObject g in Active())
            {
                Collider2D c = g.GetComponent<Collider2D>();
                if (c != null && c.enabled) all.Add(c);
            }
            HashSet<(Collider2D, Collider2D)> pairs = new HashSet<(Collider2D, Collider2D)>();
            foreach (Collider2D a in all)
            {
                if (!Receives(a.gameObject)) continue;
                foreach (Collider2D b in all)
                {
                    if (a == b || !Overlap(a, b) || pairs.Contains((b, a))) continue;
                    pairs.Add((a, b));
                    if (touching.Contains((a, b)) || touching.Contains((b, a))) continue;
                    SendAll(a.gameObject, "OnTriggerEnter2D", b);
                    SendAll(b.gameObject, "OnTriggerEnter2D", a);
                }
            }
            touching = pairs;
        }

        static bool Receives(GameObject g)
        {
            return g.components.Exists(c => Method(c.GetType(), "OnTriggerEnter2D") != null);
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            // A collider that is not a box counts here as a one-unit square, whatever its real
            // shape.
            Vector2 sa = a is BoxCollider2D ba ? ba.size : new Vector2(1, 1), sb = b is BoxCollider2D bb ? bb.size : new Vector2(1, 1);
            Vector3 d = a.transform.position - b.transform.position;
            return Math.Abs(d.x) < (sa.x + sb.x) / 2 && Math.Abs(d.y) < (sa.y + sb.y) / 2;
        }

        static void Remove(Object o)
        {
            if (o is GameObject g)
            {
                if (g.transform.parent != null) g.transform.parent = null;
                roots.Remove(g);
                Kill(g);
            }
            else if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }

        static void Kill(GameObject g)
        {
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
            foreach (Transform t in g.transform) Kill(t.gameObject);
        }

        // Every root not kept by DontDestroyOnLoad goes; then the builder makes the new scene.
        static void Load()
        {
            string name = nextScene;
            nextScene = null;
            if (!builders.ContainsKey(name))
            {
                Console.Error.WriteLine("Scene '" + name + "' couldn't be loaded: no builder has that name.");
                return;
            }
            foreach (GameObject g in roots.ToArray())
                if (!g.keep) Remove(g);
            hover = lastHover = pressed = null;
            Application.loadedLevelName = name;
            builders[name]();
        }
    }
}
