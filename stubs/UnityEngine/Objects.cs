// Stand-in for the Unity engine (UnityEngine): Object, GameObject, the component base classes and
// Transform, with only the members that the game's scripts and the example host call. Unity is not
// on these machines; this is a plain replacement written from those callers, not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string ten;

        public virtual string name { get { return ten; } set { ten = value; } }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object o) { return o is Object x ? this == x : o == null && destroyed; }

        public override int GetHashCode() { return base.GetHashCode(); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied in this stub: any other Object, such as a component,
            // throws InvalidCastException here, whereas Unity's Instantiate clones it together
            // with its GameObject.
            GameObject copy = ((GameObject)original).Copy(null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj)
        {
            if (obj != null) Loop.doomed.Add(obj);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            // A component passed here throws InvalidCastException in this stub, while Unity keeps
            // that component's whole GameObject across scene loads.
            if (obj != null) ((GameObject)obj).keep = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool selfActive = true, keep, prefab;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Loop.roots.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return selfActive; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!selfActive || destroyed) return false;
                Transform p = transform.parent;
                return p == null ? !prefab : p.gameObject.activeInHierarchy;
            }
        }

        /// <summary>
        /// Only the flag changes in this stub; Unity also calls OnEnable or OnDisable on the
        /// object's scripts when the state changes.
        /// </summary>
        public void SetActive(bool value) { selfActive = value; }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity runs Awake and OnEnable of a new script at once; this stub only constructs and
            // attaches it, and it requires a parameterless constructor.
            T c = new T();
            c.go = this;
            components.Add(c);
            return c;
        }

        // A name, or a path such as "a/b/c" whose first part may sit anywhere, or at the root where
        // the path starts with '/'; active objects only.
        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split('/');
            foreach (GameObject g in Loop.Active())
            {
                if (g.name != parts[0] || name[0] == '/' && g.transform.parent != null) continue;
                Transform t = g.transform;
                for (int i = 1; i < parts.Length && t != null; i++) t = t.Find(parts[i]);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Loop.Active().FindAll(g => g.tag == tag).ToArray();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Loop.Active().Find(g => g.tag == tag);
        }

        // The copy of this object and its children, with copies of their components.
        internal GameObject Copy(Transform parent)
        {
            GameObject g = new GameObject(name) { tag = tag, selfActive = selfActive };
            g.transform.parent = parent;
            g.transform.localPosition = transform.localPosition;
            g.transform.rotation = transform.rotation;
            g.transform.localScale = transform.localScale;
            for (int i = 1; i < components.Count; i++) g.components.Add(components[i].Clone(g));
            foreach (Transform child in transform) child.gameObject.Copy(g.transform);
            return g;
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }

        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }

        // A List or array field is copied, not shared, as Unity's serialisation does.
        internal Component Clone(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.go = owner;
            if (c is MonoBehaviour m) m.started = false;
            for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Array a) f.SetValue(c, a.Clone());
                    else if (v is IList && f.FieldType.IsGenericType) f.SetValue(c, Activator.CreateInstance(f.FieldType, v));
                }
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Runs to its first yield at once; the loop resumes it later.
        public void StartCoroutine(IEnumerator routine)
        {
            Loop.Resume(new Loop.Routine { owner = this, steps = routine });
        }

        public void Invoke(string methodName, float time)
        {
            Loop.invokes.Add(new Loop.Call { owner = this, method = methodName, due = Loop.now + time });
        }
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        Transform cha;
        public Vector3 localPosition;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return cha == null ? localPosition : cha.position + localPosition; }
            set { localPosition = cha == null ? value : value - cha.position; }
        }

        // Keeps the world position, as Unity does.
        public Transform parent
        {
            get { return cha; }
            set
            {
                Vector3 p = position;
                if (cha == null) Loop.roots.Remove(gameObject); else cha.children.Remove(this);
                cha = value;
                if (cha == null) Loop.roots.Add(gameObject); else cha.children.Add(this);
                position = p;
            }
        }

        public Transform GetChild(int index) { return children[index]; }

        // A direct child by name, inactive ones too; a path walks down from here.
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                t = t.children.Find(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public Transform FindChild(string name) { return Find(name); }

        /// <summary>
        /// Angles are added component by component in this stub, while Unity composes the rotation
        /// as a quaternion in local space, so turns about more than one axis can differ.
        /// </summary>
        public void Rotate(Vector3 eulers) { rotation.eulerAngles = rotation.eulerAngles + eulers; }

        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }
}
