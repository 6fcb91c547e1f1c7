// Stand-in for the Unity engine (UnityEngine): time, saved values, input, components, scenes and
// attributes, only the members the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime = 0.02f;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1;
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> valores = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => valores.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => valores[key] = value;
        public static bool HasKey(string key) => valores.ContainsKey(key);
        public static void DeleteKey(string key) => valores.Remove(key);
    }

    public enum KeyCode { Return, A, M, KeypadEnter }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> seguradas = new HashSet<KeyCode>(), apertadas = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> eixos = new Dictionary<string, float>();

        public static Vector3 mousePosition;
        public static bool GetKey(KeyCode key) => seguradas.Contains(key) || apertadas.Contains(key);
        // True only in the frame the key went down.
        public static bool GetKeyDown(KeyCode key) => apertadas.Contains(key);
        public static float GetAxis(string axisName) => eixos.TryGetValue(axisName, out var v) ? v : 0;
    }

    public class Camera : Behaviour
    {
        // The active object tagged MainCamera.
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
        // Screen and world match one to one.
        public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(position.x, position.y, position.z);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        // Every trigger set, in order (the host's record; Unity keeps no such list).
        public readonly List<string> triggers = new List<string>();
        public float speed = 1;

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 linearVelocity;
        public float angularVelocity;
    }

    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }
    public class PolygonCollider2D : Collider2D { }

    // Art is not here: a sprite is a blank placeholder with a name.
    public class Sprite : Object { }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Host.QuitCalled = true;
        public static void OpenURL(string url) => Host.OpenedUrl = url;
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute { public SpaceAttribute(float height = 8) { } }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    public class ExecuteAlways : Attribute { }
    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Scenes are not written: the host reads which one was asked for and builds it.
        public static void LoadScene(int sceneBuildIndex) => Host.RequestedScene = sceneBuildIndex;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        float preenchido = 1;
        public Sprite sprite;
        public float fillAmount { get => preenchido; set => preenchido = Math.Clamp(value, 0f, 1f); }
    }

    public class Selectable : Behaviour
    {
        Image imagem;
        // The Image on the same object unless another was given.
        public Image image { get => imagem ?? GetComponent<Image>(); set => imagem = value; }
    }

    public class Button : Selectable { }

    public class InputField : Selectable
    {
        public string text = "";
    }
}
