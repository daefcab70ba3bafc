// A plain stand-in for the parts of Unity's UnityEngine and UnityEngine.UI that the scripts in src/
// call, so that they build and run without the engine. It is not the engine: no rendering, no sound
// (clips are blank placeholders with a name and a length), and the host (example/) runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method of that name, private ones too, on each MonoBehaviour of this object.
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
            {
                MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        // The engine's log: standard error, so the host's own output stays readable.
        public static void print(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString()
        {
            return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
        }
    }

    public static class Mathf
    {
        public static float Exp(float power)
        {
            return MathF.Exp(power);
        }
    }

    // Set by the host before each frame.
    public static class Time
    {
        public static float deltaTime;
        public static float time;
    }

    public static class Input
    {
        // Screen pixels, from the bottom left.
        public static Vector3 mousePosition;
    }

    // A perspective camera looking along +z, 60 degree vertical field of view over an 800x600 screen.
    public class Camera : Component
    {
        public static Camera main;

        // position.z is the depth from the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float half = position.z * MathF.Tan(MathF.PI / 6);
            Vector3 eye = transform.position;
            return new Vector3(eye.x + (position.x - 400) / 300 * half, eye.y + (position.y - 300) / 300 * half, eye.z + position.z);
        }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class AudioClip
    {
        public string name;
        // Seconds.
        public float length;
    }

    // Plays by the clock alone: a clip plays from Play until its length has passed in Time.time.
    public class AudioSource : Component
    {
        public AudioClip clip;
        float _volume = 1;
        bool playing;
        float start;
        float pausedAt = -1;

        public float volume
        {
            get { return _volume; }
            set { _volume = Math.Clamp(value, 0f, 1f); }
        }

        public bool isPlaying
        {
            get { return playing && Time.time - start < clip.length; }
        }

        public void Play()
        {
            playing = true;
            start = Time.time;
            pausedAt = -1;
        }

        public void Stop()
        {
            playing = false;
            pausedAt = -1;
        }

        public void Pause()
        {
            if (isPlaying)
            {
                playing = false;
                pausedAt = Time.time - start;
            }
        }

        public void UnPause()
        {
            if (pausedAt >= 0)
            {
                playing = true;
                start = Time.time - pausedAt;
                pausedAt = -1;
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class UnityEvent
    {
        Action listeners;

        public void AddListener(Action call)
        {
            listeners += call;
        }

        public void Invoke()
        {
            listeners?.Invoke();
        }
    }

    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        // Invoke is the click.
        public UnityEvent onClick = new UnityEvent();
    }
}
