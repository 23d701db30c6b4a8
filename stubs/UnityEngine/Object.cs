// Stand-in for the Unity engine: the base of every engine object. A destroyed object compares
// equal to null and is false as a bool, as in Unity.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal virtual bool alive
        {
            get { return true; }
        }

        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null) && exists.alive;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Only game objects can be destroyed here, and a component passed in fails the cast,
            // whereas Unity removes just that component.
            Engine.destroying.Add((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        /// <summary>
        /// Copies the object with its children and components. A field that points inside the
        /// original points at the copy's own part.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copies = new Dictionary<Object, Object>();
            // Only a game object can be copied here, whereas Unity also accepts a component and
            // returns that component's copy.
            GameObject copy = Copy((GameObject)original, null, copies);
            copy.name = original.name + "(Clone)";
            foreach (Object part in copies.Values)
            {
                if (part is MonoBehaviour script)
                {
                    for (var type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
                    {
                        // Every instance field of the script's own classes is remapped here,
                        // serialized or not, whereas Unity copies and remaps only serialized
                        // fields.
                        foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            if (field.GetValue(script) is Object target && copies.TryGetValue(target, out Object inside))
                            {
                                field.SetValue(script, inside);
                            }
                        }
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Wake(copy);
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.activeSelf = original.activeSelf;
            copy.transform.position = original.transform.position;
            copy.transform.parent = parent;
            copy.transform.rotation = original.transform.rotation;
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (Component component in original.components)
            {
                if (component != original.transform)
                {
                    Component clone = component.Clone();
                    clone.gameObject = copy;
                    copy.components.Add(clone);
                    copies[component] = clone;
                }
            }
            foreach (Transform child in original.transform.children)
            {
                Copy(child.gameObject, copy.transform, copies);
            }
            return copy;
        }
    }
}
