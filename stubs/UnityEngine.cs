// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.Animations), which no
// registry serves: plain values and components with only the members this library calls, so its
// code runs outside the engine. The caller does the engine's part: it sets Time.deltaTime, reports
// the buttons of each frame to Input, pumps the tween frames and runs the physics steps.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 one => new Vector2(1, 1);

        public static Vector2 operator *(float d, Vector2 a) => new Vector2(d * a.x, d * a.y);

        public override string ToString() => $"({x:0.##}, {y:0.##})";
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one => new Vector3(1, 1, 1);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        internal Vector3 Times(float d) => new Vector3(x * d, y * d, z * d);

        internal static Vector3 Cross(Vector3 a, Vector3 b) =>
            new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        /// <summary>
        /// A zero vector gives NaN components in this stub, where Unity's normalized gives a zero
        /// vector.
        /// </summary>
        internal Vector3 Normalized() => Times(1f / MathF.Sqrt(x * x + y * y + z * z));

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Vector4
    {
        public float x, y, z, w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Vector4 one => new Vector4(1, 1, 1, 1);

        public static Vector4 operator *(float d, Vector4 a) => new Vector4(d * a.x, d * a.y, d * a.z, d * a.w);

        public static implicit operator Vector4(Vector2 v) => new Vector4(v.x, v.y, 0, 0);
        public static implicit operator Vector4(Vector3 v) => new Vector4(v.x, v.y, v.z, 0);
        public static explicit operator Vector2(Vector4 v) => new Vector2(v.x, v.y);
        public static explicit operator Vector3(Vector4 v) => new Vector3(v.x, v.y, v.z);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Vector4(Color c) => new Vector4(c.r, c.g, c.b, c.a);

        public override string ToString() => $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
    }

    /// <summary>
    /// Holds a rotation as the three axes it turns right, up and forward into.
    /// </summary>
    public struct Quaternion
    {
        internal Vector3 right, up, forward;

        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            var f = forward.Normalized();
            var r = Vector3.Cross(upwards, f).Normalized();
            return new Quaternion { right = r, up = Vector3.Cross(f, r), forward = f };
        }
    }

    public struct Matrix4x4
    {
        private Vector3 column0, column1, column2, position;

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4
        {
            column0 = q.right.Times(s.x), column1 = q.up.Times(s.y), column2 = q.forward.Times(s.z), position = pos
        };

        public Vector3 MultiplyPoint3x4(Vector3 point) =>
            position + column0.Times(point.x) + column1.Times(point.y) + column2.Times(point.z);
    }

    public static class Mathf
    {
        public const float Rad2Deg = 180f / MathF.PI;
        public const float Deg2Rad = MathF.PI / 180f;

        public static float Sqrt(float f) => MathF.Sqrt(f);
    }

    public static class Time
    {
        /// <summary>
        /// Seconds of the current frame; the caller sets it before pumping the frame.
        /// </summary>
        public static float deltaTime;
    }

    public static class Input
    {
        private static string[] down = new string[0], up = new string[0];

        /// <summary>
        /// Starts a new frame in which the named buttons were pressed and released.
        /// </summary>
        public static void SetFrame(string[] pressed, string[] released)
        {
            down = pressed;
            up = released;
        }

        /// <summary>
        /// A name missing from the frame gives false here, whereas Unity throws an
        /// ArgumentException for a button not set up in the Input Manager.
        /// </summary>
        public static bool GetButtonDown(string buttonName) => Array.IndexOf(down, buttonName) >= 0;

        public static bool GetButtonUp(string buttonName) => Array.IndexOf(up, buttonName) >= 0;
    }

    public class GameObject
    {
        public Transform transform { get; }

        public GameObject()
        {
            transform = new Transform { gameObject = this };
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // The new component only learns its gameObject, and the object keeps no list of it. In
            // Unity the component stays attached and can be found again with GetComponent.
            return new T { gameObject = this };
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.LookRotation(new Vector3(0, 0, 1), new Vector3(0, 1, 0));

        public Vector3 forward => rotation.forward;
        public Vector3 up => rotation.up;
    }

    public class MonoBehaviour : Component { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SelectionBaseAttribute : Attribute { }

    public class Material
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        private readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        private readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
        private readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        /// <summary>
        /// The main colour, the "_Color" property.
        /// </summary>
        public Color color
        {
            get => GetColor("_Color");
            set => SetColor("_Color", value);
        }

        public Color GetColor(string name) => colors.GetValueOrDefault(name);
        public void SetColor(string name, Color value) => colors[name] = value;
        public float GetFloat(string name) => floats.GetValueOrDefault(name);
        public void SetFloat(string name, float value) => floats[name] = value;
        public Vector4 GetVector(string name) => vectors.GetValueOrDefault(name);
        public void SetVector(string name, Vector4 value) => vectors[name] = value;
        public Vector2 GetTextureScale(string name) => scales.GetValueOrDefault(name, Vector2.one);
        public void SetTextureScale(string name, Vector2 value) => scales[name] = value;
        public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
    }

    public class SpriteRenderer : Component
    {
        public Color color;
    }

    /// <summary>
    /// MovePosition takes effect at the next physics step, Physics.Simulate; until then position
    /// stays where it was.
    /// </summary>
    public class Rigidbody : Component
    {
        internal static readonly Dictionary<Rigidbody, Vector3> moved = new Dictionary<Rigidbody, Vector3>();

        public Vector3 position
        {
            get => transform.position;
            set => transform.position = value;
        }

        public void MovePosition(Vector3 position) => moved[this] = position;
    }

    public static class Physics
    {
        /// <summary>
        /// Runs one physics step: each body moved since the last one reaches its last MovePosition
        /// target.
        /// </summary>
        public static void Simulate(float step)
        {
            // The step length is ignored: each moved body jumps straight to its last MovePosition
            // target, whereas Unity advances the whole simulation by step seconds.
            foreach (var (body, target) in Rigidbody.moved)
                body.position = target;
            Rigidbody.moved.Clear();
        }
    }

    public struct GradientColorKey
    {
        public Color color;
        public float time;

        public GradientColorKey(Color col, float time)
        {
            color = col;
            this.time = time;
        }
    }

    public struct GradientAlphaKey
    {
        public float alpha;
        public float time;

        public GradientAlphaKey(float alpha, float time)
        {
            this.alpha = alpha;
            this.time = time;
        }
    }

    /// <summary>
    /// Its key arrays are copied in and out, so an edited key counts only once the array is set
    /// back.
    /// </summary>
    public class Gradient
    {
        /// <summary>
        /// A new gradient in this stub has no keys, whereas a new Unity Gradient starts with opaque
        /// white keys at both ends.
        /// </summary>
        private GradientColorKey[] colors = new GradientColorKey[0];
        private GradientAlphaKey[] alphas = new GradientAlphaKey[0];

        public GradientColorKey[] colorKeys
        {
            get => (GradientColorKey[])colors.Clone();
            set => colors = (GradientColorKey[])value.Clone();
        }

        public GradientAlphaKey[] alphaKeys
        {
            get => (GradientAlphaKey[])alphas.Clone();
            set => alphas = (GradientAlphaKey[])value.Clone();
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color;
        public float fillAmount = 1f;
    }
}

namespace UnityEngine.Animations
{
    public class ParentConstraint : Component
    {
        public float weight = 1f;
    }

    public class PositionConstraint : Component
    {
        public float weight = 1f;
    }
}
