/*
 * Declares RoutePoint, a position and direction pair nested in the WaypointCircuit component,
 * whose constructor stores both values as given.
 */
using UnityEngine;
#pragma warning disable 618,649
namespace UnityStandardAssets.Utility
{
    public partial class WaypointCircuit : MonoBehaviour
    {
        public partial struct RoutePoint
        {
            public Vector3 position;
            public Vector3 direction;

            public RoutePoint(Vector3 position, Vector3 direction)
            {
                this.position = position;
                this.direction = direction;
            }
        }
    }
}
