// Stand-in for the Unity engine: Transform. Positions are world positions; a child moves along
// when its parent moves, but does not turn with it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        /// <summary>
        /// Setting rotation turns no child here, unlike Unity, where children turn with their
        /// parent and swing around it.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 at;

        public Vector3 position
        {
            get { return at; }
            set
            {
                Vector3 moved = value - at;
                at = value;
                foreach (Transform child in children)
                {
                    child.position = child.position + moved;
                }
            }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 eulerAngles
        {
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        /// <summary>
        /// Moves along this transform's own axes.
        /// </summary>
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public void Translate(Vector3 translation, Transform relativeTo)
        {
            position = position + relativeTo.rotation * translation;
        }

        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }
}
