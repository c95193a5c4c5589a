// Stand-in for the Unity engine (UnityEngine): Camera with a plain orthographic projection, Screen.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width => 1080;
        public static int height => 1920;
    }

    public class Camera : Behaviour
    {
        public bool orthographic;
        public float orthographicSize = 5f;
        public float nearClipPlane = 0.3f;

        /// <summary>The first camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Component c in Lifecycle.s_components)
                {
                    if (c is Camera cam && cam.m_gameObject.IsLive && cam.m_gameObject.tag == "MainCamera")
                    {
                        return cam;
                    }
                }
                return null;
            }
        }

        /// <summary>Screen pixels per world unit: the view is 2 * orthographicSize units high.</summary>
        private float PixelsPerUnit => Screen.height / (2f * orthographicSize);

        /// <summary>Centred on the camera; z is the distance along the view direction.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float ppu = PixelsPerUnit;
            return new Vector3(Screen.width / 2f + v.x * ppu, Screen.height / 2f + v.y * ppu, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float ppu = PixelsPerUnit;
            var v = new Vector3((position.x - Screen.width / 2f) / ppu, (position.y - Screen.height / 2f) / ppu, position.z);
            return transform.position + transform.rotation * v;
        }

        public Ray ScreenPointToRay(Vector3 position) =>
            new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), transform.forward);
    }
}
