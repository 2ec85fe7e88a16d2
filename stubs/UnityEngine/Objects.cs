// Plain stand-in for the Unity engine, written for this project: objects, components and scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject;
            // Only a GameObject can be cloned, unlike Unity, which also takes a component and
            // clones its whole GameObject.
            if (source == null) { throw new ArgumentException("Instantiate takes a GameObject here"); }
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Only the object's own components are copied, field by field, unlike Unity, which
            // also clones the object's children.
            foreach (Component component in source.components.Where(c => !(c is Transform)))
            {
                Component clone = (Component)Activator.CreateInstance(component.GetType());
                for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        field.SetValue(clone, field.GetValue(component));
                    }
                }
                copy.Attach(clone);
            }
            copy.SetActive(source.activeSelf);
            return copy;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        /// <summary>As in Unity, the object goes at the end of the frame (or t seconds later).</summary>
        public static void Destroy(Object obj, float t)
        {
            // A component passed here takes its whole GameObject with it, unlike Unity, which
            // removes only that component.
            GameObject target = obj is Component ? ((Component)obj).gameObject : obj as GameObject;
            if (target == null || target.device == null) { return; }
            target.device.Destroy(target, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target is Component ? ((Component)target).gameObject : (GameObject)target;
            gameObject.keepOnLoad = true;
        }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }
    }

    public enum SendMessageOptions { DontRequireReceiver }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal Device device;
        internal bool keepOnLoad;
        bool active = true;

        /// <summary>A new object joins the scene of the device that is running.</summary>
        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
            device = Device.current;
            if (device != null) { device.objects.Add(this); }
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only sets the flag, unlike Unity, which also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        internal void Attach(Component component)
        {
            component.owner = this;
            components.Add(component);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            // Unity's serializer: list and array fields that the scene leaves empty are empty, not null.
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type type = field.FieldType;
                if (field.GetValue(component) != null) { continue; }
                if (type.IsArray) { field.SetValue(component, Array.CreateInstance(type.GetElementType(), 0)); }
                else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) { field.SetValue(component, Activator.CreateInstance(type)); }
            }
            Attach(component);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : class
        {
            return components.OfType<T>().ToArray();
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null) { continue; }
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        static IEnumerable<GameObject> Live()
        {
            return Device.current == null ? Enumerable.Empty<GameObject>() : Device.current.objects.Where(o => o.activeInHierarchy);
        }

        public static GameObject Find(string name) { return Live().FirstOrDefault(o => o.name == name); }
        /// <summary>
        /// A tag that is not defined finds nothing here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) { return Live().FirstOrDefault(o => o.tag == tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Live().Where(o => o.tag == tag).ToArray(); }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject { get { return owner; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public Transform transform { get { return owner.transform; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        public Vector3 localPosition
        {
            // Only the parent's position is subtracted, unlike Unity, which also undoes the
            // parent's rotation and scale.
            get { return parent == null ? position : position - parent.position; }
            set { position = parent == null ? value : parent.position + value; }
        }

        /// <summary>
        /// Gives the world rotation, unlike Unity, which gives it relative to the parent.
        /// </summary>
        public Vector3 localEulerAngles { get { return rotation.eulerAngles; } }

        public void SetParent(Transform newParent) { parent = newParent; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) { Debug.Log(message); }

        /// <summary>Runs the routine at once up to its first yield, then from the frames, in scaled time.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = this, routine = routine };
            Device device = gameObject.device ?? Device.current;
            if (device.Step(coroutine)) { device.coroutines.Add(coroutine); }
            return coroutine;
        }
    }
}
