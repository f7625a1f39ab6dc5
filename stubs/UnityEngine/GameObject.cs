// Stand-in for the Unity engine's game objects and components: only the members the scripts use,
// plus what the start (example/) needs to play the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        /// <summary>
        /// The objects of the loaded scene; SceneManager.LoadScene drops them.
        /// </summary>
        internal static readonly List<GameObject> all = new List<GameObject>();

        private readonly List<Component> components = new List<Component>();

        public string name;
        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>
        /// Calls the method of that name, private ones too, on each component that has it, as the
        /// engine calls Start, Update and OnTriggerEnter.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray()) {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
                method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }

        /// <summary>
        /// Sees active objects only.
        /// </summary>
        public static GameObject Find(string name)
        {
            return all.FirstOrDefault(o => o.activeSelf && o.name == name);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Transform : Component
    {
        private Vector3 localPosition;

        /// <summary>
        /// A child's position follows its parent's.
        /// </summary>
        public Transform parent;

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Camera : Behaviour { }

    public class Canvas : Behaviour { }

    public class Terrain : Behaviour { }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
            Debug.Log(gameObject.name + ": animator trigger " + name);
        }
    }

    public class AudioSource : Behaviour
    {
        public void Play()
        {
            Debug.Log(gameObject.name + ": sound plays");
        }
    }
}
