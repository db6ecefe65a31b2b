// Stand-in for the Unity engine (not Unity itself): values, time, sprites, sound, forms, JSON and the
// application, with only the members that src/ calls.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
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

        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
        public static Color grey { get { return gray; } }
        public static Color yellow { get { return new Color(1f, 0.921568632f, 0.0156862754f, 1f); } }
        public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
        public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
    }

    public static class Time
    {
        public static float deltaTime
        {
            get { return Engine.Step; }
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        public virtual bool isDone
        {
            // A plain AsyncOperation always reports done here; Unity's reports the state of the
            // real operation.
            get { return true; }
        }
    }

    // Sends nothing: the ping is done on a later frame.
    public sealed class Ping
    {
        readonly int frame = Engine.frameCount;

        public Ping(string address)
        {
        }

        public bool isDone
        {
            get { return Engine.frameCount > frame; }
        }

        // Nothing is held for a ping that sends nothing.
        public void DestroyPing()
        {
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            // isPlaying stays true here until Stop is called; in Unity it turns false once the
            // clip has finished.
            isPlaying = clip != null;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }

    public static class Application
    {
        // Calls OnApplicationQuit at the end of the frame, lets what it starts finish, then ends
        // the loop.
        public static void Quit()
        {
            Engine.Quit();
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout = -2;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// main is one Camera made once, with no GameObject and a 16:9 aspect unless set; Unity
        /// finds the enabled camera tagged MainCamera and derives aspect from its viewport.
        /// </summary>
        public static Camera main { get; } = new Camera();

        public float aspect = 16f / 9f;
    }
}
