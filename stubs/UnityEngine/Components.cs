// Stand-in for the Unity engine: the built-in components that the scripts use. No assets ship:
// clips and sprites are names, and an Animator has no controller (see Animator).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SphereCollider : Collider
    {
    }

    public class CapsuleCollider : Collider
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class SkinnedMeshRenderer : Component
    {
        public string sortingLayerName;
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                GameObject found = Engine.Active().FirstOrDefault(camera => camera.tag == "MainCamera" && camera.GetComponent<Camera>());
                return found ? found.GetComponent<Camera>() : null;
            }
        }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    /// <summary>
    /// Assigning a different clip stops what plays; a disabled source does not play.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1;
        AudioClip playing;
        bool started;

        public AudioClip clip
        {
            get { return playing; }
            set
            {
                if (value != playing)
                {
                    started = false;
                }
                playing = value;
            }
        }

        public bool isPlaying
        {
            get { return started && enabled && gameObject.activeInHierarchy; }
        }

        public void Play()
        {
            started = clip && enabled;
        }

        public void Pause()
        {
            started = false;
        }
    }

    /// <summary>
    /// Play enters a state. SetTrigger enters the state of the trigger's name, and on the next
    /// frame the Animator goes back to the state last entered with Play: an action plays once.
    /// The end state, once entered, stays until the scene reloads.
    /// </summary>
    public class Animator : Behaviour
    {
        internal string state = "", played = "", end;
        internal Dictionary<string, float> parameters = new Dictionary<string, float>();
        int triggered;

        public void Play(string stateName)
        {
            state = played = stateName;
        }

        public void SetTrigger(string name)
        {
            if (state != end)
            {
                state = name;
                triggered = Time.frameCount;
            }
        }

        public void SetBool(string name, bool value)
        {
            parameters[name] = value ? 1 : 0;
        }

        public void SetFloat(string name, float value)
        {
            parameters[name] = value;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { name = state };
        }

        internal void Tick()
        {
            if (Time.frameCount > triggered && state != end)
            {
                state = played;
            }
        }

        internal override Component Clone()
        {
            var copy = (Animator)base.Clone();
            copy.parameters = new Dictionary<string, float>(parameters);
            return copy;
        }
    }

    /// <summary>
    /// With no controller assets, a state's tag is its name.
    /// </summary>
    public struct AnimatorStateInfo
    {
        internal string name;

        public bool IsName(string name)
        {
            return this.name == name;
        }

        public bool IsTag(string tag)
        {
            return name == tag;
        }
    }
}
