// Stand-in for the Unity engine: GameObject. Find and FindGameObjectsWithTag see active objects
// only, in the order they were made.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool kept, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        internal override bool alive
        {
            get { return !destroyed; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf { get; internal set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Deactivating sends OnDisable and stops the coroutines of the object and its children.
        /// </summary>
        public void SetActive(bool value)
        {
            if (value == activeSelf)
            {
                return;
            }
            if (!value && activeInHierarchy)
            {
                Engine.Disable(this);
            }
            activeSelf = value;
            Engine.timers.RemoveAll(timer => timer.routine != null && !timer.owner.gameObject.activeInHierarchy);
            // Activating sends no OnEnable here, unlike Unity; only scripts that were never awoken
            // get Awake.
            Engine.Wake(this);
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour)
            {
                Engine.Wake(this);
            }
            return component;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(found => found.activeInHierarchy && found.name == name);
        }

        /// <summary>
        /// A tag that is not defined gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(found => found.activeInHierarchy && found.tag == tag).ToArray();
        }
    }
}
