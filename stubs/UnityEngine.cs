// Stand-in for the Unity engine, which no registry serves: not Unity's code, only the members that
// the scripts in src/ call, doing the engine's part on one machine that is server and client at
// once, and the few (Engine, constructors, AddComponent) that the example and tests need.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;
#pragma warning disable 660,661
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);

        public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
        public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

        // Approximate: vectors less than 1e-5 apart are equal.
        public static bool operator ==(Vector3 a, Vector3 b) => N.Vector3.Distance(a, b) < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static implicit operator N.Quaternion(Quaternion q) => new N.Quaternion(q.x, q.y, q.z, q.w);

        // Approximate: rotations whose dot product is within 1e-6 of one are equal.
        public static bool operator ==(Quaternion a, Quaternion b) => N.Quaternion.Dot(a, b) > 1 - 1e-6f;
        public static bool operator !=(Quaternion a, Quaternion b) => !(a == b);

        public override string ToString() => $"({x}, {y}, {z}, {w})";
    }

    public struct Matrix4x4
    {
        private N.Matrix4x4 m;

        // Scales, then rotates, then translates: System.Numerics multiplies row vectors from the left.
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            return new Matrix4x4 { m = N.Matrix4x4.CreateScale(s) * N.Matrix4x4.CreateFromQuaternion(q) * N.Matrix4x4.CreateTranslation(pos) };
        }

        public Vector3 MultiplyPoint3x4(Vector3 point) => N.Vector3.Transform(point, m);

        public override string ToString() => m.ToString();
    }

    public class Transform
    {
        public Vector3 localPosition;
        public Quaternion localRotation;
        public Vector3 localScale;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class GameObject
    {
        internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
        public string tag;

        public GameObject(string tag)
        {
            this.tag = tag;
            Engine.scene.Add(this);
        }

        public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.Find(o => o.tag == tag);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : MonoBehaviour => (T)AddComponent(typeof(T));

        public MonoBehaviour AddComponent(Type componentType)
        {
            var component = (MonoBehaviour)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            component.Call("OnEnable");
            return component;
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((Engine.time + time, this, methodName));

        // Messages are found by name, private ones too.
        internal void Call(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }
    }

    // Stand-in only: the scene, the clock and the pending invokes.
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<(float due, MonoBehaviour behaviour, string methodName)> invokes = new();
        internal static float time;

        public static void Clear()
        {
            scene.Clear();
            invokes.Clear();
            time = 0;
        }

        // One frame: the clock moves on, the invokes that fell due run, then each behaviour gets Update.
        public static void Frame(float deltaTime)
        {
            time += deltaTime;
            var due = invokes.FindAll(i => i.due <= time);
            invokes.RemoveAll(i => i.due <= time);
            due.ForEach(i => i.behaviour.Call(i.methodName));
            scene.SelectMany(o => o.components).ToList().ForEach(b => b.Call("Update"));
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.Networking
{
    public static class NetworkServer
    {
        public static bool active;
    }

    public class NetworkBehaviour : MonoBehaviour
    {
        // The only player on this one machine is the local one.
        public bool isLocalPlayer = true;
    }

    public class ClientAttribute : Attribute { }
    public class CommandAttribute : Attribute { }
    public class ClientRpcAttribute : Attribute { }
}
