/* Stand-in for the Unity engine: only what this project calls. */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            (component as MonoBehaviour)?.Wake();
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>()
        {
            if (!gameObject.activeSelf) return new T[0];
            return gameObject.components.OfType<T>().Concat(transform.children.SelectMany(child => child.GetComponentsInChildren<T>())).ToArray();
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parent;
        public Vector3 localPosition;

        /// <summary>
        /// Adds local positions up the parent chain only, unlike Unity, which also applies rotation
        /// and scale.
        /// </summary>
        public Vector3 position => parent == null ? localPosition : parent.position + localPosition;
        public Matrix4x4 localToWorldMatrix => new Matrix4x4 { translation = position };

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Leaves localPosition unchanged, unlike Unity's SetParent, which by default adjusts it to
        /// keep the world position.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
        static readonly List<MonoBehaviour> notStarted = new List<MonoBehaviour>();
        static readonly List<IEnumerator> running = new List<IEnumerator>();

        internal void Wake()
        {
            notStarted.Add(this);
            Call("Awake");
        }

        object Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

        /// <summary>
        /// Every yield waits exactly one frame, whatever it yields, unlike Unity, where a yielded
        /// wait object sets the delay.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            IEnumerator routine = (IEnumerator)Call(methodName);
            if (routine.MoveNext()) running.Add(routine);
        }

        /* The engine's frame: Start where not yet called, the clock on 1/60 s, each coroutine a step. */
        public static void RunFrame()
        {
            MonoBehaviour[] starting = notStarted.ToArray();
            notStarted.Clear();
            // Start is called even on inactive objects, unlike Unity, which waits until they are
            // active. No Update is ever called.
            foreach (MonoBehaviour behaviour in starting) behaviour.Call("Start");
            Time.time += 1f / 60;
            running.RemoveAll(routine => !routine.MoveNext());
        }
    }

    public static class Time
    {
        public static float time;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 operator +(Vector3 left, Vector3 right) => new Vector3(left.x + right.x, left.y + right.y, left.z + right.z);
    }

    /* Only a translation. */
    public struct Matrix4x4
    {
        public Vector3 translation;
    }

    /* == within 1e-5; Equals and GetHashCode stay exact, for hash keys. */
#pragma warning disable CS0660, CS0661
    public struct Color
    {
        readonly Vector4 value;

        public Color(float r, float g, float b, float a = 1) => value = new Vector4(r, g, b, a);

        Color(Vector4 value) => this.value = value;

        public static Color Lerp(Color from, Color to, float t) => new Color(Vector4.Lerp(from.value, to.value, Math.Clamp(t, 0, 1)));

        public static bool operator ==(Color left, Color right) => Vector4.Distance(left.value, right.value) < 1e-5f;

        public static bool operator !=(Color left, Color right) => !(left == right);

        public override string ToString() => value.ToString("0.##", null);
    }

    public static class Mathf
    {
        public static float PingPong(float t, float length) => length - Math.Abs(t % (2 * length) - length);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static int Range(int min, int max) => source.Next(min, max);
    }
}
