// Plain stand-in for the Unity engine, written for this project: cameras, colliders and raycasts.
using System;
using System.Linq;

namespace UnityEngine
{
    /// <summary>A camera looking straight down (-y); the screen's x and y run along world x and z.</summary>
    public class Camera : Behaviour
    {
        /// <summary>Half the height of the view, in world units.</summary>
        const float orthographicSize = 1f;

        float UnitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 at = transform.position;
            Vector3 origin = new Vector3(at.x + (position.x - Screen.width / 2f) * UnitsPerPixel, at.y,
                at.z + (position.y - Screen.height / 2f) * UnitsPerPixel);
            // The ray always points straight down, whatever the camera's rotation, unlike Unity,
            // where it follows the camera.
            return new Ray(origin, new Vector3(0f, -1f, 0f));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 at = transform.position;
            return new Vector3(Screen.width / 2f + (position.x - at.x) / UnitsPerPixel,
                Screen.height / 2f + (position.z - at.z) / UnitsPerPixel, at.y - position.y);
        }
    }

    public class Collider : Component
    {
    }

    /// <summary>An axis-aligned box round the object's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);

        /// <summary>
        /// The box ignores rotation and scale, unlike Unity's, which turn and scale with the
        /// transform.
        /// </summary>
        internal bool Hit(Ray ray, out float distance)
        {
            Vector3 c = transform.position;
            float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] low = { c.x - size.x / 2, c.y - size.y / 2, c.z - size.z / 2 };
            float[] high = { c.x + size.x / 2, c.y + size.y / 2, c.z + size.z / 2 };
            float near = 0f, far = float.MaxValue;
            for (int axis = 0; axis < 3; axis++)
            {
                if (Math.Abs(direction[axis]) < 1e-9f)
                {
                    if (origin[axis] < low[axis] || origin[axis] > high[axis]) { distance = 0; return false; }
                    continue;
                }
                float t1 = (low[axis] - origin[axis]) / direction[axis], t2 = (high[axis] - origin[axis]) / direction[axis];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            // A ray that starts inside the box hits at distance 0, unlike Unity, which skips
            // colliders the ray starts in.
            distance = near;
            return near <= far;
        }
    }

    public static class Physics
    {
        /// <summary>The nearest active collider that the ray meets within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            foreach (BoxCollider box in Device.current.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()))
            {
                float distance;
                if (box.Hit(ray, out distance) && distance <= maxDistance && distance < best)
                {
                    best = distance;
                    hitInfo = new RaycastHit { collider = box, point = ray.GetPoint(distance) };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
