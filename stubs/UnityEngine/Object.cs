// Stand-in for the Unity engine (not Unity itself): objects, components, transforms and behaviours,
// with only the members that src/ and its host call. Nothing renders.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        [SerializeField] private string m_Name = "";

        public string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        // Clones a prefab and all its children under parent; references inside the prefab point at
        // the clones.
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return Engine.Clone(original, parent);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Engine.KeepOnLoad(target);
        }
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool destroyed;
        [SerializeField] private bool m_IsActive = true;

        public GameObject(string name)
        {
            this.name = name;
            // Every GameObject here gets a RectTransform as its transform; in Unity, new
            // GameObject(name) gets a plain Transform.
            transform = (Transform)Engine.Add(this, typeof(RectTransform));
            Engine.Register(this);
        }

        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return m_IsActive; }
        }

        [Obsolete("GameObject.active is obsolete. Use GameObject.SetActive(), GameObject.activeSelf or GameObject.activeInHierarchy.")]
        public bool active
        {
            get { return m_IsActive; }
        }

        public bool activeInHierarchy
        {
            get { return m_IsActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (m_IsActive == value)
            {
                return;
            }
            bool before = activeInHierarchy;
            m_IsActive = value;
            if (before != activeInHierarchy)
            {
                Engine.ActiveChanged(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)Engine.Add(this, typeof(T));
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        internal T GetComponentInChildren<T>()
        {
            T own = GetComponent<T>();
            if (own != null)
            {
                return own;
            }
            foreach (Transform child in transform.children)
            {
                if (child.gameObject.activeInHierarchy)
                {
                    T found = child.gameObject.GetComponentInChildren<T>();
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return default(T);
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject m_GameObject;

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return m_GameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return m_GameObject.GetComponentInChildren<T>();
        }
    }

    public class Transform : Component
    {
        [NonSerialized] private Transform m_Parent;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// position and localPosition are separate fields here that never update each other, and
        /// setting parent moves neither; in Unity they are linked properties, and reparenting keeps
        /// the world position by default.
        /// </summary>
        public Vector3 position;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                bool before = gameObject.activeInHierarchy;
                if (m_Parent != null)
                {
                    m_Parent.children.Remove(this);
                }
                m_Parent = value;
                if (m_Parent != null)
                {
                    m_Parent.children.Add(this);
                }
                if (before != gameObject.activeInHierarchy)
                {
                    Engine.ActiveChanged(gameObject);
                }
            }
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// enabled is a plain field in this stub, so setting it calls nothing; Unity calls OnEnable
        /// or OnDisable when it changes on an active object.
        /// </summary>
        public bool enabled = true;

        internal bool isActiveAndEnabled
        {
            get { return enabled && gameObject != null && gameObject.activeInHierarchy; }
        }
    }

    public class Coroutine
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingFor;
        internal float resumeAt;
        internal int lastFrame;
        internal bool done;
        internal bool onQuit;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;
        [NonSerialized] internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        [NonSerialized] internal readonly List<Engine.Invocation> invocations = new List<Engine.Invocation>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.Schedule(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName)
        {
            invocations.RemoveAll(i => i.method.Name == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return invocations.Exists(i => i.method.Name == methodName);
        }
    }
}
