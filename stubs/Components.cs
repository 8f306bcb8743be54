/* Stand-in for the Unity engine, and through Social for Google Play Games: only what this project
 * calls. Nothing is drawn, played or sent. */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Mesh
    {
        public Vector3[] vertices = new Vector3[0];
        public int[] triangles = new int[0];

        /// <summary>
        /// Appends to what the mesh already holds and applies only each translation, unlike Unity,
        /// which replaces the contents and applies the whole matrix.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine)
        {
            foreach (CombineInstance instance in combine.Where(instance => instance.mesh != null))
            {
                triangles = triangles.Concat(instance.mesh.triangles.Select(index => index + vertices.Length)).ToArray();
                vertices = vertices.Concat(instance.mesh.vertices.Select(vertex => vertex + instance.transform.translation)).ToArray();
            }
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh;
        public Matrix4x4 transform;
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
        public Mesh mesh { get => sharedMesh; set => sharedMesh = value; }
    }

    public class MeshRenderer : Component { }

    public class Material
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public void EnableKeyword(string keyword) { }
        public Color GetColor(string name) => colors.GetValueOrDefault(name);
        public void SetColor(string name, Color color) => colors[name] = color;
    }

    public class Camera : MonoBehaviour
    {
        public static Camera main;
        public Color backgroundColor;

        void Awake() => main = this;
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        /// <summary>
        /// isPlaying stays true once set, unlike Unity, where it turns false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public static class Social
    {
        public static readonly Dictionary<string, double> reportedProgress = new Dictionary<string, double>();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            reportedProgress[achievementID] = progress;
            callback(true);
        }
    }

    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponentAttribute : Attribute
    {
        public RequireComponentAttribute(Type type) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
