// Stand-in for the Unity engine's host part, not Unity's code: the scene, the frame loop,
// InvokeRepeating, coroutines, 2D physics and the scene builders that Application.LoadLevel runs.
// Only what the game's scripts, the start and the tests need.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine { public MonoBehaviour owner; public IEnumerator steps; public string method; public double due, rate; public int frame; }

        // Scene builders by build index, given by the host.
        public static Action[] Scenes = new Action[0];
        internal static List<GameObject> objects = new List<GameObject>();
        internal static HashSet<GameObject> doomed = new HashSet<GameObject>();
        internal static int level = -1;
        static List<Routine> routines = new List<Routine>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static int frame;
        static double now;

        public static IEnumerable<GameObject> Active { get { return objects.Where(o => o.activeSelf).ToArray(); } }

        // An object outside the scene, for Instantiate to copy.
        public static GameObject Prefab(string name) { return new GameObject(name, false); }

        // The finger goes down at (x, y) from the next frame; Release lifts it.
        public static void Touch(float x, float y) { Input.finger = new Vector2(x, y); }
        public static void Release() { Input.finger = null; }

        public static void Reset()
        {
            objects.Clear(); doomed.Clear(); routines.Clear(); touching.Clear();
            level = -1;
            PlayerPrefs.values.Clear();
            Input.finger = null;
            Input.touches = new Touch[0];
        }

        public static void Frame()
        {
            frame++;
            now = frame * (double)Time.deltaTime;
            Input.Next();
            foreach (var b in Behaviours())
                if (!b.started) { b.started = true; Call(b, "Start"); }
            foreach (var b in Behaviours())
                if (b.started) Call(b, "Update");
            // Invokes and coroutines that fall due within half a frame of now run.
            foreach (var r in routines.ToArray())
                if (r.due < now + 0.01 && r.frame < frame && r.owner.gameObject.activeSelf)
                {
                    if (r.method == null) { Step(r); continue; }
                    r.due += r.rate;
                    Call(r.owner, r.method);
                }
            Physics();
            foreach (var o in doomed)
            {
                objects.Remove(o);
                routines.RemoveAll(r => r.owner.gameObject == o);
            }
            doomed.Clear();
            if (level >= 0)
            {
                objects.Clear(); routines.Clear(); touching.Clear();
                int i = level;
                level = -1;
                Scenes[i]();
            }
        }

        // The scripts of the frame's objects, each while its object is active when its turn comes.
        static IEnumerable<MonoBehaviour> Behaviours()
        {
            foreach (var o in objects.ToArray())
                foreach (var b in o.components.OfType<MonoBehaviour>().ToArray())
                    if (o.activeSelf) yield return b;
        }

        internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float rate)
        {
            routines.Add(new Routine { owner = owner, method = method, due = now + time, rate = rate });
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            var r = new Routine { owner = owner, steps = steps };
            routines.Add(r);
            Step(r);
        }

        // Runs a coroutine to its next yield: WaitForSeconds(t) resumes after t seconds, anything else next frame.
        static void Step(Routine r)
        {
            r.frame = frame;
            if (!r.steps.MoveNext()) { routines.Remove(r); return; }
            var wait = r.steps.Current as WaitForSeconds;
            r.due = now + (wait != null ? wait.seconds : 0);
        }

        // Bodies move by their velocity; colliders that begin to overlap tell every script on both objects.
        static void Physics()
        {
            foreach (var o in Active)
            {
                var body = o.GetComponent<Rigidbody2D>();
                if (body == null) continue;
                var p = o.transform.position;
                o.transform.position = new Vector3(p.x + body.velocity.x * Time.deltaTime, p.y + body.velocity.y * Time.deltaTime, p.z);
            }
            var colliders = Active.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToArray();
            var overlapping = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
                    overlapping.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    Hit(a.gameObject, b.gameObject);
                    Hit(b.gameObject, a.gameObject);
                }
            touching = overlapping;
        }

        static void Hit(GameObject o, GameObject other)
        {
            foreach (var b in o.components.OfType<MonoBehaviour>().ToArray())
                Call(b, "OnCollisionEnter2D", new Collision2D { gameObject = other });
        }

        internal static float Distance(Vector2 a, Vector2 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
        }

        static void Call(MonoBehaviour b, string method, params object[] args)
        {
            var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) m.Invoke(b, args);
        }
    }
}
