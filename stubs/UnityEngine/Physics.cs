// Stand-in for UnityEngine.Physics of the Unity engine, which is not rebuilt here: rays against
// the enabled box colliders of active objects.
using System;

namespace UnityEngine
{
    public static class Physics
    {
        /// <summary>The nearest box that the ray meets within maxDistance.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            var found = false;
            direction = direction * (1 / direction.magnitude);
            foreach (var gameObject in Host.scene)
            {
                var box = gameObject.GetComponent<BoxCollider>();
                if (box == null || !box.enabled || !gameObject.activeInHierarchy)
                {
                    continue;
                }
                var center = gameObject.transform.position + box.center;
                // Only world-aligned BoxColliders count here, ignoring rotation, and a ray that
                // starts inside a box hits it at 0. Unity tests every collider in its own
                // orientation and skips any that hold the origin.
                float near = 0, far = maxDistance;
                for (int axis = 0; axis < 3 && near <= far; axis++)
                {
                    float low = center[axis] - box.size[axis] / 2, high = center[axis] + box.size[axis] / 2;
                    if (direction[axis] == 0)
                    {
                        far = origin[axis] < low || origin[axis] > high ? -1 : far;
                        continue;
                    }
                    float t1 = (low - origin[axis]) / direction[axis], t2 = (high - origin[axis]) / direction[axis];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far)
                {
                    hitInfo = new RaycastHit { transform = gameObject.transform, distance = near };
                    maxDistance = near;
                    found = true;
                }
            }
            return found;
        }
    }
}
