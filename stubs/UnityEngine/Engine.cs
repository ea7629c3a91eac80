// Stand-in for the Unity engine's frame loop, time, input and coroutines. Engine, Input.Press and
// Input.Release are the host's side, which only the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine { public MonoBehaviour owner; public IEnumerator it; public int frame; public double until; }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> destroys = new List<Object>();
        internal static List<AsyncOperation> loads = new List<AsyncOperation>();
        static List<Routine> routines = new List<Routine>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        static int frameCount;
        static double unstepped; // scaled time not yet taken by fixed steps

        // one frame of 0.02 s of real time
        public static void Frame()
        {
            frameCount++;
            Input.Next();
            Time.now += Time.deltaTime;
            foreach (MonoBehaviour b in All<MonoBehaviour>())
                if (Alive(b) && !b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            unstepped += Time.deltaTime;
            while (unstepped >= Time.fixedDeltaTime - 1e-6)
            {
                unstepped -= Time.fixedDeltaTime;
                Step();
            }
            foreach (AudioSource a in All<AudioSource>()) a.Tick();
            Each("Update");
            foreach (Routine r in routines.ToList())
            {
                if (r.owner.destroyed) routines.Remove(r);
                else if (r.frame < frameCount && Time.now >= r.until - 1e-6) Run(r);
            }
            foreach (Camera c in All<Camera>()) Message(c.gameObject, "OnRenderImage", new RenderTexture(), new RenderTexture());
            foreach (Object o in destroys.ToList()) Kill(o);
            destroys.Clear();
            foreach (AsyncOperation op in loads.ToList()) op.Tick();
        }

        // empties the scene and resets time, input and the active scene
        public static void Reset()
        {
            foreach (GameObject g in objects.ToList()) Kill(g);
            destroys.Clear();
            loads.Clear();
            routines.Clear();
            touching.Clear();
            frameCount = 0;
            unstepped = Time.now = 0;
            Time.timeScale = 1;
            Input.Clear();
            SceneManagement.SceneManager.Reset();
        }

        static void Step()
        {
            Each("FixedUpdate");
            foreach (Rigidbody2D r in All<Rigidbody2D>()) r.transform.position += (Vector3)r.velocity * Time.fixedDeltaTime;
            List<BoxCollider2D> boxes = All<BoxCollider2D>();
            HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider2D a = boxes[i], b = boxes[j];
                    if ((a.GetComponent<Rigidbody2D>() is null && b.GetComponent<Rigidbody2D>() is null) || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    // When a pair stops overlapping it just leaves touching; this stub sends no
                    // OnTriggerExit2D, which Unity does send.
                    string message = touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                    Message(a.gameObject, message, b);
                    Message(b.gameObject, message, a);
                }
            touching = now;
        }

        internal static List<T> All<T>() => objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();

        static bool Alive(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        static void Each(string message)
        {
            foreach (MonoBehaviour b in All<MonoBehaviour>())
                if (Alive(b) && b.started) Send(b, message);
        }

        static void Message(GameObject g, string message, params object[] args)
        {
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) Send(b, message, args);
        }

        // the engine calls its messages by name, public or private
        static void Send(MonoBehaviour b, string message, params object[] args) =>
            b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);

        internal static void Awaken(GameObject g)
        {
            if (!g.activeInHierarchy) return;
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
                if (!b.awoken)
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
            foreach (Transform c in g.transform.children.ToList()) Awaken(c.gameObject);
        }

        internal static void Run(Routine r)
        {
            if (!r.it.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.frame = frameCount;
            r.until = r.it.Current is WaitForSeconds w ? Time.now + w.seconds : 0;
            if (!routines.Contains(r)) routines.Add(r);
        }

        // a scene load takes every object that DontDestroyOnLoad did not keep
        internal static void Unload()
        {
            foreach (GameObject g in objects.Where(g => g.transform.parent is null && !g.kept).ToList()) Kill(g);
        }

        static void Kill(Object o)
        {
            o.destroyed = true;
            if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                return;
            }
            GameObject g = (GameObject)o;
            foreach (Transform t in g.transform.children.ToList()) Kill(t.gameObject);
            foreach (Component k in g.components) k.destroyed = true;
            g.transform.SetParent(null);
            objects.Remove(g);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        internal static double now;
        public static float timeScale = 1;
        public static float time => (float)now;
        /// <summary>
        /// Every frame lasts exactly 0.02 s times timeScale here, whereas Unity measures deltaTime
        /// from the real frame.
        /// </summary>
        public static float deltaTime => 0.02f * timeScale;
        public static float unscaledDeltaTime => 0.02f;
        public static float fixedDeltaTime => 0.02f;
    }

    /// <summary>
    /// Only these seven keys exist in this stub, unlike Unity's full KeyCode, so any other console
    /// word is taken as a button name.
    /// </summary>
    public enum KeyCode { None, Q, W, E, R, Space, Escape }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static List<KeyCode> pressing = new List<KeyCode>(), releasing = new List<KeyCode>();

        // hold and let go a key from the next frame
        public static void Press(KeyCode key) => pressing.Add(key);
        public static void Release(KeyCode key) => releasing.Add(key);

        internal static void Next()
        {
            down.Clear();
            up.Clear();
            foreach (KeyCode k in releasing) if (held.Remove(k)) up.Add(k);
            foreach (KeyCode k in pressing) if (held.Add(k)) down.Add(k);
            pressing.Clear();
            releasing.Clear();
        }

        internal static void Clear()
        {
            held.Clear();
            pressing.Clear();
            releasing.Clear();
            Next();
        }

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyDown(string key) => down.Contains(Enum.Parse<KeyCode>(key, true));
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool anyKey => held.Count > 0;
    }
}
