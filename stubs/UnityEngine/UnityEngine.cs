// A plain stand-in for the Unity engine, which can't be had here: only the members that MorseManager,
// the example and the tests call. The host (the example or a test) plays the engine's part: it calls
// Start and Update through SendMessage and sets Time.deltaTime and Input.mouseButtonsDown each frame.
using System;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class MonoBehaviour
    {
        // Calls the script's method of that name, private or public, as the engine does with Start and Update.
        public void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }
    }

    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public record struct Color(float r, float g, float b)
    {
        public static Color white => new Color(1, 1, 1);
    }

    public class Camera
    {
        public static Camera main { get; } = new Camera();
        public Color backgroundColor { get; set; }
    }

    public static class Time
    {
        public static float deltaTime { get; set; }
    }

    public static class Input
    {
        // True for a button that the host pressed in the current frame.
        public static readonly bool[] mouseButtonsDown = new bool[3];

        public static bool GetMouseButtonDown(int button)
        {
            return mouseButtonsDown[button];
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text { get; set; }
    }
}
