// Stand-in for the Unity engine's rendering, audio, camera, settings and platform classes
// (Sprite, SpriteRenderer, Camera, AudioSource, Screen, QualitySettings, PlayerPrefs, Application,
// Input, SceneManagement), written from the game's callers. Nothing is drawn or played: each keeps
// the state the game sets and reads.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A blank image: the game's art is not part of this repository.</summary>
    public class Sprite : Object { }

    public class Renderer : Component
    {
        public int sortingOrder;
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>The scene's camera: the object tagged MainCamera, made when the scene has none.</summary>
        public static Camera main
        {
            get
            {
                var go = GameObject.FindGameObjectWithTag("MainCamera") ?? new GameObject("Main Camera") { tag = "MainCamera" };
                return go.GetComponent<Camera>();
            }
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }
        /// <summary>How many times Play was called: nothing is heard here.</summary>
        public int timesPlayed;
        public void Play() { isPlaying = true; timesPlayed++; }
        public void Stop() { isPlaying = false; }
    }

    public static class Screen
    {
        public static bool fullScreen = true;
        public static int width = 1920, height = 1080;
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width; Screen.height = height; fullScreen = fullscreen;
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var v) ? v : defaultValue;
    }

    public static class Application
    {
        /// <summary>Where saved files go; the host sets it with --data.</summary>
        public static string persistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zombie-game");
        /// <summary>Where the data files shipped with the game are read from.</summary>
        public static string streamingAssetsPath = System.AppContext.BaseDirectory;
        public static bool isQuitting { get; private set; }
        public static void Quit() => isQuitting = true;
    }

    public static class Input
    {
        /// <summary>Buttons the host reports as pressed this frame.</summary>
        public static readonly HashSet<int> pressed = new HashSet<int>();
        public static bool GetMouseButtonDown(int button) => pressed.Contains(button);
    }
}

namespace UnityEngine.SceneManagement
{
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone = true;
    }

    public static class SceneManager
    {
        /// <summary>The scene the game last asked for.</summary>
        public static string requestedScene;
        public static AsyncOperation LoadSceneAsync(string sceneName) { requestedScene = sceneName; return new AsyncOperation(); }
        public static AsyncOperation LoadSceneAsync(int sceneIndex) => LoadSceneAsync(sceneIndex.ToString());
    }
}
