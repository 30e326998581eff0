// Stand-in for Unity's engine services: Time, Input, Screen, Debug, audio, colliders, the
// camera, yield instructions and the inspector attributes. The engine itself is not rebuilt.
using System;

namespace UnityEngine
{
    public static class Time
    {
        public static float time;

        public static float deltaTime;
    }

    public static class Input
    {
        private static int pressFrame = -1;

        public static Vector3 mousePosition;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && pressFrame == PlayerLoop.frameCount;
        }

        /// <summary>
        /// *host*: a left press at a screen point, seen during the next frame only.
        /// </summary>
        public static void Press(Vector3 screenPoint)
        {
            mousePosition = screenPoint;
            pressFrame = PlayerLoop.frameCount + 1;
        }
    }

    public static class Screen
    {
        public static int width = 640;

        public static int height = 1136;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    /// <summary>
    /// Plays nothing: the game only switches its sources on and off.
    /// </summary>
    public class AudioSource : Behaviour
    {
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    /// <summary>
    /// While disabled, the object takes no click.
    /// </summary>
    public class BoxCollider : Behaviour
    {
    }

    public class GUISkin : Object
    {
    }

    /// <summary>
    /// An orthographic camera that looks down the z axis from its position.
    /// </summary>
    public class Camera : Behaviour
    {
        /// <summary>
        /// *host*: the scene sets it, as the MainCamera tag does.
        /// </summary>
        public static Camera main;

        public Rect rect = new Rect(0f, 0f, 1f, 1f);

        public float orthographicSize = 1f;

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float aspect = rect.width * Screen.width / (rect.height * Screen.height);
            Vector3 centre = transform.position;
            float vx = 0.5f + (position.x - centre.x) / (2f * orthographicSize * aspect);
            float vy = 0.5f + (position.y - centre.y) / (2f * orthographicSize);
            return new Vector3((rect.x + vx * rect.width) * Screen.width, (rect.y + vy * rect.height) * Screen.height, position.z - centre.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3((position.x / Screen.width - rect.x) / rect.width, (position.y / Screen.height - rect.y) / rect.height, position.z);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public class SerializeField : Attribute
    {
    }

    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    public class ExecuteInEditMode : Attribute
    {
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
