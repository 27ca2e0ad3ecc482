// Stand-in for the Unity engine: the components and assets that the game's scripts use. Nothing is drawn,
// played or simulated; each keeps the state that the scripts set and read.
using System;

namespace UnityEngine
{
    public class Camera : Component
    {
        public float orthographicSize { get; set; } = 5;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
    }

    // A blank sprite of the given size in world units.
    public class Sprite : Object
    {
        public Bounds bounds { get; }

        public Sprite(float width, float height)
        {
            bounds = new Bounds { size = new Vector3(width, height, 0) };
        }
    }

    public class BoxCollider : Component
    {
        public bool isTrigger { get; set; }
    }

    // No sound is heard: Play only marks the source as playing.
    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}
