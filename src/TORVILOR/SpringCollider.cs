/*
 * A serializable sphere, given as a transform and a radius, that can be drawn as a green gizmo.
 */
using System;
using UnityEngine;

namespace TORVILOR
{
    [System.Serializable]
    public class SpringCollider
    {
        public Transform transform;
        public float Radius = 0.5f;

        public void DrawDebug()
        {
            // Draws nothing when no transform is assigned.
            if (transform)
            {
                Gizmos.color = Color.green;
                Gizmos.DrawSphere(transform.position, Radius);
                Gizmos.DrawWireSphere(transform.position, Radius);
            }
        }
    }
}
