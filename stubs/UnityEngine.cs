// Stand-in for the Unity engine's UnityEngine namespace: no engine runs here, only the components
// on a GameObject, as SwitchToggle and its host use them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return this.gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();

        // Adds each type that T's [RequireComponent] names and this object lacks, then T itself.
        public T AddComponent<T>() where T : Component
        {
            return (T)this.AddComponent(typeof(T));
        }

        private Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!this.components.Exists(c => required.requiredType.IsInstanceOfType(c)))
                {
                    this.AddComponent(required.requiredType);
                }
            }
            // Constructs the component and calls nothing on it; Unity instead runs Awake and
            // OnEnable on a component added to an active GameObject.
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in this.components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }
    }

    public class Sprite
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type requiredType;

        /// <summary>
        /// Takes one type only; Unity's RequireComponent also has constructors taking two or three.
        /// </summary>
        public RequireComponent(Type requiredComponent)
        {
            this.requiredType = requiredComponent;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
