// Stand-in for the Unity engine (UnityEngine): game objects, components and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// An object of the loaded scene. Creating one adds it to that scene; loading another scene
    /// drops it.
    /// </summary>
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
        }

        /// <summary>
        /// Calls the method of that name, whatever its access, on every behaviour of this object.
        /// </summary>
        public void SendMessage(string methodName)
        {
            Send(methodName);
        }

        internal void Send(string methodName, params object[] args)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    Engine.Call(behaviour, methodName, args);
                }
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public GUITexture guiTexture { get { return gameObject.guiTexture; } }
        public GUIText guiText { get { return gameObject.guiText; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public Collider collider { get { return gameObject.collider; } }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName)
        {
            gameObject.SendMessage(methodName);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>
    /// Base of the game's scripts. The frame loop calls their Start, Update and OnGUI by name.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            coroutine.Resume();
            return coroutine;
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine)
        {
            return StartCoroutine(routine);
        }
    }

    /// <summary>
    /// A running coroutine: resumed by the frame loop once the game time of its last WaitForSeconds
    /// has passed.
    /// </summary>
    public class Coroutine
    {
        readonly IEnumerator routine;
        internal float resumeAt;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        internal void Resume()
        {
            Engine.coroutines.Remove(this);
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
                Engine.coroutines.Add(this);
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Position and scale. The scripts never rotate what they move, so Translate, right and forward
    /// are in world space.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        public Vector3 right { get { return new Vector3(1, 0, 0); } }
        public Vector3 forward { get { return new Vector3(0, 0, 1); } }

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }
    }
}
