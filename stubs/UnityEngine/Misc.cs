// Stand-in for the Unity engine (UnityEngine): assets, attributes, physics queries and small components.
using System;

namespace UnityEngine
{
    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public class Sprite : Object { }
    public class AudioClip : Object
    {
        /// <summary>Clips hold no samples here.</summary>
        public float length => 0f;
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        /// <summary>There is always a network here.</summary>
        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    /// <summary>Nothing animates (the game only holds a reference to one).</summary>
    public class Animator : Behaviour { }

    public class Animation : Behaviour { }

    public enum ParticleSystemStopAction
    {
        None,
        Disable,
        Destroy,
        Callback
    }

    /// <summary>Plays for its duration from when its object becomes active; a non-looping system then
    /// stops and applies its stop action (Callback sends OnParticleSystemStopped). Nothing is drawn.</summary>
    public class ParticleSystem : Component
    {
        [SerializeField] private float m_duration = 5f;
        [SerializeField] private bool m_loop = true;
        [SerializeField] private ParticleSystemStopAction m_stopAction;
        private float m_playTime;
        private bool m_playing;

        public struct MainModule
        {
            private readonly ParticleSystem m_owner;

            internal MainModule(ParticleSystem owner) { m_owner = owner; }

            public bool loop
            {
                get => m_owner.m_loop;
                set => m_owner.m_loop = value;
            }

            public ParticleSystemStopAction stopAction
            {
                get => m_owner.m_stopAction;
                set => m_owner.m_stopAction = value;
            }
        }

        public MainModule main => new MainModule(this);

        public void Play()
        {
            m_playing = true;
            m_playTime = 0f;
        }

        public void Stop()
        {
            if (!m_playing)
            {
                return;
            }
            m_playing = false;
            // The stop action is applied at once when Stop runs. Unity applies it only after the
            // system has stopped and its last particle has died.
            switch (m_stopAction)
            {
                case ParticleSystemStopAction.Disable:
                    gameObject.SetActive(false);
                    break;
                case ParticleSystemStopAction.Destroy:
                    Destroy(gameObject);
                    break;
                case ParticleSystemStopAction.Callback:
                    foreach (Component c in gameObject.m_components.ToArray())
                    {
                        Lifecycle.Send(c, "OnParticleSystemStopped");
                    }
                    break;
            }
        }

        private void OnEnable() => Play();

        private void Update()
        {
            if (m_playing && !m_loop)
            {
                m_playTime += Time.deltaTime;
                if (m_playTime >= m_duration)
                {
                    Stop();
                }
            }
        }
    }

    public struct Ray
    {
        public Vector3 origin { get; set; }
        public Vector3 direction { get; set; }

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    /// <summary>Nothing reads what was hit, only whether something was.</summary>
    public struct RaycastHit
    {
    }

    /// <summary>A box in the object's space as far as position and scale go (rotation is not applied).</summary>
    public class BoxCollider : Component
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        /// <summary>Distance along the ray to where it enters the box; a ray starting inside misses, as in Unity.</summary>
        internal bool Intersect(Ray ray, out float distance)
        {
            Vector3 scale = transform.lossyScale;
            Vector3 mid = transform.position + Vector3.Scale(scale, center);
            Vector3 half = Vector3.Scale(scale, size) * 0.5f;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            bool crosses = Slab(ray.origin.x - mid.x, ray.direction.x, half.x, ref near, ref far)
                && Slab(ray.origin.y - mid.y, ray.direction.y, half.y, ref near, ref far)
                && Slab(ray.origin.z - mid.z, ray.direction.z, half.z, ref near, ref far);
            distance = near;
            return crosses && near >= 0f && near <= far;
        }

        private static bool Slab(float offset, float direction, float half, ref float near, ref float far)
        {
            half = Math.Abs(half);
            if (Math.Abs(direction) < 1e-6f)
            {
                return Math.Abs(offset) <= half;
            }
            float t1 = (-half - offset) / direction, t2 = (half - offset) / direction;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return true;
        }
    }

    public static class Physics
    {
        /// <summary>The nearest box collider of an active object on a layer in the mask, within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = -5)
        {
            hitInfo = default;
            bool found = false;
            foreach (Component c in Lifecycle.s_components)
            {
                if (c is BoxCollider box && box.m_gameObject.IsLive && (layerMask & (1 << box.m_gameObject.layer)) != 0
                    && box.Intersect(ray, out float distance) && distance <= maxDistance)
                {
                    maxDistance = distance;
                    found = true;
                }
            }
            return found;
        }
    }

    public struct Plane
    {
        public Vector3 normal { get; set; }
        public float distance { get; set; }

        public Plane(Vector3 inNormal, Vector3 inPoint)
        {
            normal = inNormal.normalized;
            distance = -Vector3.Dot(normal, inPoint);
        }

        public Vector3 ClosestPointOnPlane(Vector3 point) => point - normal * (Vector3.Dot(normal, point) + distance);
    }

    /// <summary>Editor drawing: nothing is drawn.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class FormerlySerializedAsAttribute : Attribute
    {
        /// <summary>
        /// The old name is dropped here. Unity uses it to read values saved under the field's
        /// former name.
        /// </summary>
        public FormerlySerializedAsAttribute(string oldName) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>There are no scene files: loading records the name only.</summary>
    public static class SceneManager
    {
        private static string s_active = "GameScene";

        public static Scene GetActiveScene() => new Scene { name = s_active };
        /// <summary>
        /// GetActiveScene reports the new name at once, and no objects are unloaded. In Unity a
        /// non-additive load completes on the next frame, and only then does the active scene
        /// change.
        /// </summary>
        public static void LoadScene(string sceneName) { s_active = sceneName; }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        /// <summary>The EventSystem on an active object, or null.</summary>
        public static EventSystem current
        {
            get
            {
                foreach (Component c in Lifecycle.s_components)
                {
                    if (c is EventSystem es && es.m_gameObject.IsLive)
                    {
                        return es;
                    }
                }
                return null;
            }
        }

        /// <summary>Nothing is drawn, so the pointer is never over drawn UI.</summary>
        public bool IsPointerOverGameObject() => false;
    }
}
