// Stand-in for the Unity engine: only the UnityEngine members that src/ and example/ call, so the
// game's scripts build and run under the console host in example/. It is not the engine.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Base class of the scripts. The host calls their Start and Update by name, as the engine does.
    /// </summary>
    public class MonoBehaviour
    {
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
    }

    public class Transform
    {
        public Vector3 localPosition { get; set; }
    }

    public class GameObject
    {
        object component;

        public GameObject(string name)
        {
            this.name = name;
        }

        public string name { get; }
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; } = new Transform();

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : new()
        {
            T added = new T();
            component = added;
            return added;
        }

        public T GetComponent<T>()
        {
            return component is T held ? held : default;
        }
    }

    public static class Time
    {
        // Set by the host before each frame.
        public static float deltaTime;
    }

    public static class Random
    {
        // A random integer from min up to but not including max.
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Set by the host, which loads the named scene afresh once the current event is done.
        public static Action<string> loadRequested;

        public static void LoadScene(string sceneName)
        {
            loadRequested(sceneName);
        }
    }
}
