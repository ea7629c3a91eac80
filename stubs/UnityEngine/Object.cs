// Stand-in for the Unity engine's objects, game objects and components: only the members that the
// scripts, the project's own classes and the example call. Having no assets, a host keeps a prefab
// as an inactive object.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // a destroyed object compares equal to null, as in the engine
        static bool Dead(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (b is null && Dead(a)) || (a is null && Dead(b));
        public static bool operator !=(Object a, Object b) => !(a == b);

        // takes effect at the end of the frame
        public static void Destroy(Object o) => Engine.destroys.Add(o);

        public static void DontDestroyOnLoad(Object o) => Owner(o).kept = true;

        public static T FindObjectOfType<T>() => Engine.All<T>().FirstOrDefault();
        public static T[] FindObjectsOfType<T>() => Engine.All<T>().ToArray();

        // clones the object with its components and children; the clone comes out active
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = Owner(original);
            GameObject copy = Clone(source);
            copy.transform.position = position;
            // Unity's clone instead keeps the original's active state, so an inactive prefab gives
            // an inactive clone there.
            copy.SetActive(true);
            return original as Component == null ? copy as T : copy.components[source.components.IndexOf(original as Component)] as T;
        }

        static GameObject Owner(Object o) => o as GameObject ?? ((Component)o).gameObject;

        static GameObject Clone(GameObject source)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag, active = false };
            copy.transform.position = source.transform.position;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.Skip(1))
            {
                // The copy is shallow, so fields that refer to objects in the source hierarchy, or
                // to lists and arrays, still point at the source's. Unity instead copies
                // serialized fields and remaps references within the cloned hierarchy to the
                // clone.
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                if (k is MonoBehaviour m) m.awoken = m.started = false;
                copy.components.Add(k);
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject c = Clone(child.gameObject);
                c.active = child.gameObject.active;
                c.transform.SetParent(copy.transform);
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true, kept;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        // Awake runs on the behaviours that a first activation wakes
        public void SetActive(bool value)
        {
            active = value;
            Engine.Awaken(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            Engine.Awaken(this);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // itself and its active descendants
        public T[] GetComponentsInChildren<T>() => Tree(gameObject).Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        static IEnumerable<GameObject> Tree(GameObject g) => new[] { g }.Concat(g.transform.children.SelectMany(c => Tree(c.gameObject)));
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // runs to the first yield at once
        public void StartCoroutine(IEnumerator routine) => Engine.Run(new Engine.Routine { owner = this, it = routine });
    }

    public class Transform : Component
    {
        /// <summary>
        /// This is a plain field, so moving a parent does not move its children. In Unity, position
        /// is in world space and follows the parents.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
        internal List<Transform> children = new List<Transform>();

        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        // a path of child names, such as "Panel/Close"
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t is null) return null;
            }
            return t;
        }
    }
}
