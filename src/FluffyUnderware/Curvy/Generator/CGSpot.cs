using System;
using UnityEngine;

namespace FluffyUnderware.Curvy.Generator
{
    /// <summary>
    /// A spot within the generated result
    /// </summary>
    [Serializable]
    public partial struct CGSpot
    {
        private int m_Index;
        private Vector3 m_Position;
        private Quaternion m_Rotation;
        private Vector3 m_Scale;

        /// <summary>
        /// Create a new CGSpot with zero values
        /// </summary>
        public CGSpot(int index) : this(index, Vector3.zero, Quaternion.identity, Vector3.one) { }
        /// <summary>
        /// Create a new CGSpot
        /// </summary>
        public CGSpot(int index, Vector3 position, Quaternion rotation, Vector3 scale)
        {
            // Index has no setter, so it keeps this value, while the other three fields can change
            // through their properties.
            m_Index = index;
            m_Position = position;
            m_Rotation = rotation;
            m_Scale = scale;
        }

        /// <summary>
        /// Spot's Index
        /// </summary>
        public int Index
        {
            get { return m_Index; }
        }

        /// <summary>
        /// World space position
        /// </summary>
        public Vector3 Position
        {
            get { return m_Position; }
            set
            {
                // Vector inequality is approximate, so a value within its tolerance of the current
                // one is not stored.
                if (m_Position != value)
                {
                    m_Position = value;
                }
            }
        }
        /// <summary>
        /// World space rotation
        /// </summary>
        public Quaternion Rotation
        {
            get { return m_Rotation; }
            set
            {
                if (m_Rotation != value)
                {
                    m_Rotation = value;
                }
            }
        }
        /// <summary>
        /// World space scale
        /// </summary>
        public Vector3 Scale
        {
            get { return m_Scale; }
            set
            {
                if (m_Scale != value)
                {
                    m_Scale = value;
                }
            }
        }

        /// <summary>
        /// The Spot as World Matrix
        /// </summary>
        public Matrix4x4 Matrix
        {
            // Scale applies first, then rotation, then translation. With scale 2, identity
            // rotation and position (1,0,0), point (1,0,0) maps to (3,0,0).
            get { return Matrix4x4.TRS(m_Position, m_Rotation, m_Scale); }
        }

        /// <summary>
        /// Copies the spot's transform to a Unity Transform
        /// </summary>
        public void ToTransform(Transform transform)
        {
            // These are local values, so they match world space only under an untransformed
            // parent.
            transform.localPosition = Position;
            transform.localRotation = Rotation;
            transform.localScale = Scale;
        }
    }
}
