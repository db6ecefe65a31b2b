// Stand-in for the Unity engine (not Unity itself): the frame loop that Unity runs for its scripts.
// The host registers scenes, loads the first one and runs frames through Engine.Run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        internal sealed class Invocation
        {
            internal MethodInfo method;
            internal float next, rate;
        }

        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<GameObject> live = new List<GameObject>();
        static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        static string sceneToLoad;
        static bool building, quitRequested, quitting, ended;
        static float quitStarted;
        internal static int pendingRequests;

        // Game time: each frame advances it by Step seconds.
        public static float Step = 0.02f;
        /// <summary>
        /// Unlike Unity's Time.time, which follows the real time that passes between frames, this
        /// clock moves by exactly Step per frame, however long a frame really takes.
        /// </summary>
        public static float time { get; private set; }
        internal static int frameCount { get; private set; }

        // Exceptions from scripts are printed and the loop goes on, as Unity's console logs them.
        public static Action<Exception> Log = e => Console.Error.WriteLine(e);

        public static bool Ended
        {
            get { return ended; }
        }

        public static IEnumerable<GameObject> Objects
        {
            get { return live.Where(g => !g.destroyed).ToList(); }
        }

        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        // A fresh start of the application: no objects, no scene, time at zero.
        public static void Reset()
        {
            foreach (GameObject g in live.ToList())
            {
                Destroy(g);
            }
            live.Clear();
            kept.Clear();
            sceneToLoad = null;
            quitRequested = quitting = ended = false;
            time = 0;
            frameCount = 0;
        }

        internal static void LoadScene(string name)
        {
            if (!scenes.ContainsKey(name))
            {
                throw new ArgumentException("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
            }
            sceneToLoad = name;
        }

        internal static void Quit()
        {
            if (!quitting)
            {
                quitRequested = true;
            }
        }

        // Runs frames until the condition holds (true), the time limit in game seconds passes, or
        // the application has ended (false).
        public static bool Run(Func<bool> until, float limit)
        {
            float end = time + limit;
            while (true)
            {
                if (until != null && until())
                {
                    return true;
                }
                if (ended || time >= end)
                {
                    return false;
                }
                Frame();
            }
        }

        static void Frame()
        {
            if (Volatile.Read(ref pendingRequests) > 0)
            {
                // A web reply takes real time: the frame waits for it, at most one step.
                SpinWait.SpinUntil(() => Volatile.Read(ref pendingRequests) == 0, TimeSpan.FromSeconds(Step));
            }
            if (sceneToLoad != null)
            {
                DoLoadScene();
            }
            frameCount++;
            time += Step;

            if (!quitting)
            {
                foreach (MonoBehaviour b in Behaviours())
                {
                    if (!b.started && b.awoken && b.isActiveAndEnabled)
                    {
                        b.started = true;
                        Message(b, "Start");
                    }
                }
                // Update is the only per-frame message sent here. Unity also sends LateUpdate
                // after every Update and FixedUpdate on its own fixed clock; scripts that rely on
                // either get no call in this stub.
                foreach (MonoBehaviour b in Behaviours())
                {
                    if (b.started && b.isActiveAndEnabled)
                    {
                        Message(b, "Update");
                    }
                }
                foreach (MonoBehaviour b in Behaviours())
                {
                    foreach (Invocation i in b.invocations.ToList())
                    {
                        if (i.next <= time && b.invocations.Contains(i) && !b.gameObject.destroyed)
                        {
                            if (i.rate < 0)
                            {
                                b.invocations.Remove(i);
                            }
                            else
                            {
                                i.next = Math.Max(i.next + i.rate, time);
                            }
                            Call(b, i.method);
                        }
                    }
                }
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                foreach (Coroutine c in b.coroutines.ToList())
                {
                    if (!c.done && c.lastFrame != frameCount && (!quitting || c.onQuit) && Ready(c))
                    {
                        Resume(b, c);
                    }
                }
                b.coroutines.RemoveAll(c => c.done);
            }

            if (quitRequested)
            {
                quitRequested = false;
                quitting = true;
                quitStarted = time;
                foreach (MonoBehaviour b in Behaviours())
                {
                    Message(b, "OnApplicationQuit");
                }
            }
            if (quitting)
            {
                bool left = Behaviours().Any(b => b.coroutines.Any(c => c.onQuit && !c.done));
                if (!left || time - quitStarted > 10f)
                {
                    ended = true;
                }
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject g in live.ToList())
            {
                if (!g.destroyed)
                {
                    list.AddRange(g.components.OfType<MonoBehaviour>());
                }
            }
            return list;
        }

        static void DoLoadScene()
        {
            string name = sceneToLoad;
            sceneToLoad = null;
            foreach (GameObject g in live.ToList())
            {
                if (g.transform.parent == null && !kept.Contains(g))
                {
                    Destroy(g);
                }
            }
            building = true;
            try
            {
                scenes[name]();
            }
            finally
            {
                building = false;
            }
            foreach (GameObject g in live.ToList())
            {
                AwakeActive(g);
            }
        }

        /// <summary>
        /// No OnDisable or OnDestroy message reaches the scripts of a destroyed object here. Unity
        /// sends both to scripts that were awoken before their object goes away.
        /// </summary>
        static void Destroy(GameObject g)
        {
            foreach (Transform child in g.transform.children.ToList())
            {
                Destroy(child.gameObject);
            }
            g.destroyed = true;
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>())
            {
                b.coroutines.Clear();
                b.invocations.Clear();
            }
            live.Remove(g);
        }

        internal static void Register(GameObject g)
        {
            live.Add(g);
        }

        internal static void KeepOnLoad(Object target)
        {
            GameObject g = target as GameObject ?? (target as Component).gameObject;
            while (g.transform.parent != null)
            {
                g = g.transform.parent.gameObject;
            }
            kept.Add(g);
        }

        internal static Component Add(GameObject g, Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.name = g.name;
            c.m_GameObject = g;
            g.components.Add(c);
            if (c is MonoBehaviour b && !building && g.transform != null && g.activeInHierarchy)
            {
                b.awoken = true;
                Message(b, "Awake");
            }
            return c;
        }

        internal static void ActiveChanged(GameObject g)
        {
            if (g.activeInHierarchy)
            {
                if (!building)
                {
                    AwakeActive(g);
                }
            }
            else
            {
                StopCoroutines(g);
            }
        }

        static void AwakeActive(GameObject g)
        {
            if (!g.activeInHierarchy || g.destroyed)
            {
                return;
            }
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
            {
                if (!b.awoken)
                {
                    b.awoken = true;
                    // Only Awake is sent on activation. Unity follows Awake with OnEnable for each
                    // enabled script, and sends OnEnable again whenever an object becomes active.
                    // This stub sends neither.
                    Message(b, "Awake");
                }
            }
            foreach (Transform child in g.transform.children.ToList())
            {
                AwakeActive(child.gameObject);
            }
        }

        static void StopCoroutines(GameObject g)
        {
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>())
            {
                foreach (Coroutine c in b.coroutines)
                {
                    c.done = true;
                }
            }
            foreach (Transform child in g.transform.children)
            {
                StopCoroutines(child.gameObject);
            }
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found))
            {
                return found;
            }
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(name, Members | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (found != null)
                {
                    break;
                }
            }
            return methods[(type, name)] = found;
        }

        static void Message(MonoBehaviour b, string name)
        {
            MethodInfo m = Find(b.GetType(), name);
            if (m != null)
            {
                Call(b, m);
            }
        }

        static void Call(MonoBehaviour b, MethodInfo m)
        {
            try
            {
                object result = m.Invoke(b, null);
                if (result is IEnumerator routine)
                {
                    StartCoroutine(b, routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
            }
        }

        internal static void Schedule(MonoBehaviour b, string name, float delay, float rate)
        {
            MethodInfo m = Find(b.GetType(), name);
            if (m == null)
            {
                Log(new MissingMethodException("Trying to Invoke method: " + b.GetType().Name + "." + name + " couldn't be called."));
                return;
            }
            b.invocations.Add(new Invocation { method = m, next = time + delay, rate = rate });
        }

        internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator routine)
        {
            if (!b.gameObject.activeInHierarchy)
            {
                Log(new InvalidOperationException("Coroutine couldn't be started because the the game object '" + b.name + "' is inactive!"));
                return null;
            }
            Coroutine c = new Coroutine { onQuit = quitting };
            c.stack.Push(routine);
            b.coroutines.Add(c);
            Resume(b, c);
            return c;
        }

        static bool Ready(Coroutine c)
        {
            if (c.waitingFor is WaitForSeconds)
            {
                return time >= c.resumeAt;
            }
            if (c.waitingFor is AsyncOperation op)
            {
                return op.isDone;
            }
            if (c.waitingFor is Coroutine other)
            {
                return other.done;
            }
            return true;
        }

        static void Resume(MonoBehaviour b, Coroutine c)
        {
            c.lastFrame = frameCount;
            while (c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Log(e);
                    c.done = true;
                    return;
                }
                if (c.done)
                {
                    return;
                }
                if (!more)
                {
                    c.stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    c.stack.Push(nested);
                    continue;
                }
                c.waitingFor = y;
                if (y is WaitForSeconds w)
                {
                    c.resumeAt = time + w.seconds;
                }
                return;
            }
            c.done = true;
        }

        internal static T Clone<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            bool wasBuilding = building;
            building = true;
            GameObject copy = CloneTree(source, parent, map);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map.ToList())
            {
                if (pair.Key is Component from)
                {
                    CopyFields(from, (Component)pair.Value, map);
                }
            }
            building = wasBuilding;
            if (!building)
            {
                AwakeActive(copy);
            }
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            map[source] = copy;
            if (!source.activeSelf)
            {
                copy.SetActive(false);
            }
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    map[c] = Add(copy, c.GetType());
                }
            }
            copy.transform.parent = parent;
            foreach (Transform child in source.transform.children)
            {
                CloneTree(child.gameObject, copy.transform, map);
            }
            return copy;
        }

        // Copies what Unity serializes: public fields and [SerializeField] ones, with references
        // into the prefab mapped to their clones.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Members | BindingFlags.DeclaredOnly))
                {
                    // Unity serializes a field only if its type is serializable. This stub copies
                    // any public or [SerializeField] field, so a public Dictionary, for example,
                    // reaches the clone here, while Unity would leave it at its default.
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
                    {
                        continue;
                    }
                    f.SetValue(to, Map(f.GetValue(from), map));
                }
            }
        }

        /// <summary>
        /// Only engine objects and arrays or lists of them get new values. Any other reference,
        /// such as a List&lt;int&gt; or an int[], is shared between the original and the clone.
        /// Unity's Instantiate gives the clone its own copy of such serialized values.
        /// </summary>
        static object Map(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
            {
                return map.TryGetValue(o, out Object mapped) ? mapped : o;
            }
            if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(Map(copy.GetValue(i), map), i);
                }
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && typeof(Object).IsAssignableFrom(value.GetType().GetGenericArguments()[0]))
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(Map(item, map));
                }
                return copy;
            }
            return value;
        }
    }
}
