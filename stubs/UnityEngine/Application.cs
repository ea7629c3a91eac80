// Stand-in for the Unity engine's application, log, JSON and attribute helpers, and its scene manager.
using System;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Application
    {
        // a folder of this machine; tests point it at a temporary one
        public static string persistentDataPath = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "rhythmgame")).FullName;
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    // over public fields
    public static class JsonUtility
    {
        static JsonSerializerOptions thefields = new JsonSerializerOptions { IncludeFields = true };
        /// <summary>
        /// System.Text.Json here also writes public properties, which Unity's JsonUtility skips.
        /// </summary>
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), thefields);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, thefields);
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class ExecuteInEditMode : Attribute
    {
    }

    // a scene load that rises to 0.9 over three frames, then loads
    public class AsyncOperation
    {
        internal string thescene;
        public float progress { get; private set; }
        public bool isDone { get; private set; }

        internal void Tick()
        {
            if (progress < 0.9f)
            {
                progress = Math.Min(0.9f, progress + 0.3f);
                return;
            }
            isDone = true;
            Engine.loads.Remove(this);
            SceneManagement.SceneManager.LoadScene(thescene);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        static Scene theactive;
        // the host builds the scene on it
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => theactive;

        /// <summary>
        /// This stub unloads, switches and raises sceneLoaded before returning; in Unity a
        /// LoadScene call completes only in the next frame.
        /// </summary>
        public static void LoadScene(string name)
        {
            Engine.Unload();
            theactive = new Scene { name = name };
            sceneLoaded?.Invoke(theactive, LoadSceneMode.Single);
        }

        public static AsyncOperation LoadSceneAsync(string name)
        {
            AsyncOperation operation = new AsyncOperation { thescene = name };
            Engine.loads.Add(operation);
            return operation;
        }

        internal static void Reset()
        {
            theactive = new Scene { name = "" };
            sceneLoaded = null;
        }
    }
}
