// Stand-in for the Unity engine, which is not rebuilt here: transforms with real rotation math, and
// the components, settings, input and services that the game's scripts, the example and the tests
// use, with nothing else.
using NVector3 = System.Numerics.Vector3;
using NQuaternion = System.Numerics.Quaternion;

namespace UnityEngine
{
    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;
        public static Vector3 up => new(0, 1, 0);
        public static Vector3 left => new(-1, 0, 0);
        internal NVector3 N => new(x, y, z);
        internal static Vector3 From(NVector3 v) => new(v.X, v.Y, v.Z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.N + b.N);
        public static Vector3 operator -(Vector3 a, Vector3 b) => From(a.N - b.N);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    /// <summary>Euler angles in degrees, turned in Unity's order: z, then x, then y.</summary>
    public struct Quaternion(float x, float y, float z, float w)
    {
        internal const float Degree = MathF.PI / 180;
        public float x = x, y = y, z = z, w = w;
        public static Quaternion identity => new(0, 0, 0, 1);
        NQuaternion N => new(x, y, z, w);

        public Vector3 eulerAngles => new(
            Angle(MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1))),
            Angle(MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
            Angle(MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));

        static float Angle(float radians) => (radians / Degree + 360) % 360;
        static Quaternion From(NQuaternion q) => new(q.X, q.Y, q.Z, q.W);
        public static Quaternion Euler(float x, float y, float z) => From(NQuaternion.CreateFromYawPitchRoll(y * Degree, x * Degree, z * Degree));
        public static Quaternion AngleAxis(float angle, Vector3 axis) => From(NQuaternion.CreateFromAxisAngle(NVector3.Normalize(axis.N), angle * Degree));
        public static Quaternion operator *(Quaternion a, Quaternion b) => From(a.N * b.N);
        public static Vector3 operator *(Quaternion rotation, Vector3 point) => Vector3.From(NVector3.Transform(point.N, rotation.N));
    }

    public struct Color(float r, float g, float b)
    {
        public float r = r, g = g, b = b, a = 1;
        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    /// <summary>World position and rotation; a parent holds its children but does not move them.</summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new();
        Transform parentTransform;
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        /// <summary>Points the forward axis (z) at worldPosition with no roll.</summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 f = worldPosition - position;
            rotation = Quaternion.Euler(-MathF.Atan2(f.y, MathF.Sqrt(f.x * f.x + f.z * f.z)) / Quaternion.Degree, MathF.Atan2(f.x, f.z) / Quaternion.Degree, 0);
        }
    }

    public class Material : Object { public Color color; }

    public class MeshRenderer : Component { public Material[] materials; }

    public class Collider : Component { }

    public class Collision { public GameObject gameObject; }

    public class Camera : Behaviour { }

    public class Canvas : Behaviour { public int targetDisplay; }

    public enum AvatarIKGoal { LeftFoot, RightFoot, LeftHand, RightHand }

    public class Animator : Behaviour
    {
        public float speed = 1;
        readonly float[] positionWeights = new float[4], rotationWeights = new float[4];
        readonly Vector3[] positions = new Vector3[4];
        readonly Quaternion[] rotations = new Quaternion[4];
        public void SetIKPositionWeight(AvatarIKGoal goal, float value) => positionWeights[(int)goal] = value;
        public void SetIKRotationWeight(AvatarIKGoal goal, float value) => rotationWeights[(int)goal] = value;
        public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) => positions[(int)goal] = goalPosition;
        public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) => rotations[(int)goal] = goalRotation;
        public float GetIKPositionWeight(AvatarIKGoal goal) => positionWeights[(int)goal];
        public float GetIKRotationWeight(AvatarIKGoal goal) => rotationWeights[(int)goal];
        public Vector3 GetIKPosition(AvatarIKGoal goal) => positions[(int)goal];
        public Quaternion GetIKRotation(AvatarIKGoal goal) => rotations[(int)goal];
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    /// <summary>Kept in memory for the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new();
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static int GetInt(string key) => prefs.GetValueOrDefault(key) is int value ? value : 0;
        public static float GetFloat(string key) => prefs.GetValueOrDefault(key) is float value ? value : 0;
        public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Application
    {
        /// <summary>What OpenURL was last given; nothing is opened here.</summary>
        public static string lastOpenedURL { get; private set; }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
            lastOpenedURL = url;
        }
    }

    public enum KeyCode { LeftShift, RightShift }

    /// <summary>Answers from the state that the host sets.</summary>
    public static class Input
    {
        public static readonly HashSet<KeyCode> heldKeys = new();
        public static readonly HashSet<int> heldMouseButtons = new();
        public static readonly Dictionary<string, float> axes = new();
        public static bool GetKey(KeyCode key) => heldKeys.Contains(key);
        public static bool GetMouseButton(int button) => heldMouseButtons.Contains(button);
        /// <summary>
        /// An axis that was never set reads 0 here, while Unity throws an ArgumentException for an
        /// axis name it does not define.
        /// </summary>
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    }

    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

    public static class QualitySettings
    {
        static int level;
        public static int GetQualityLevel() => level;
        /// <summary>
        /// applyExpensiveChanges is ignored here; in Unity it decides whether costly changes such
        /// as anti-aliasing are applied at once.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
    }

    public class SerializeField : Attribute { }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The required type is dropped, so AddComponent here adds nothing with the component,
        /// unlike Unity, which adds the required component too.
        /// </summary>
        public RequireComponent(Type requiredComponent) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text; }

    /// <summary>
    /// Setting isOn here raises no event, unlike Unity's Toggle, which invokes onValueChanged; the
    /// same holds for the Dropdown's value.
    /// </summary>
    public class Toggle : Behaviour { public bool isOn; }

    public class Dropdown : Behaviour { public int value; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        static string activeScene;
        public static Scene GetActiveScene() => new() { name = activeScene };

        /// <summary>
        /// Only logs and records the name; unlike Unity, no scene is loaded and the current objects
        /// stay.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Debug.Log("LoadScene: " + sceneName);
            activeScene = sceneName;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object { }
}
