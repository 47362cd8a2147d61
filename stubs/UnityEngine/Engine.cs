// A plain stand-in for the Unity engine, not Unity: the player loop, input, physics, sound,
// saved settings and scene loading, headless, one frame of 0.02 s at a time.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // The stand-in's own player loop; no Unity class.
    public static class Engine
    {
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static int FrameCount;
        public static bool Quit;
        internal static string sceneToLoad;
        static bool loading;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        // What a player would see or hear, a line each; nothing while a scene is being built.
        internal static void Print(string line)
        {
            if (!loading)
                Console.WriteLine(FrameCount + " " + line);
        }

        public static void Load(string scene)
        {
            if (!Scenes.ContainsKey(scene))
            {
                Print(scene + " is not in the build");
                return;
            }
            Objects.Clear();
            touching.Clear();
            Print("scene " + scene);
            loading = true;
            Scenes[scene]();
            loading = false;
        }

        public static void Frame(params KeyCode[] held)
        {
            FrameCount++;
            Input.Press(held);
            Send("Start", true);
            Send("FixedUpdate");
            Physics();
            Send("Update");
            if (sceneToLoad != null)
            {
                Load(sceneToLoad);
                sceneToLoad = null;
            }
        }

        static void Send(string message, bool start = false)
        {
            foreach (GameObject o in Objects.ToList())
                foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToList())
                    if (script.enabled && o.activeInHierarchy && script.started != start)
                    {
                        script.started = true;
                        script.Call(message, null);
                    }
        }

        /// <summary>
        /// Unlike Unity, this physics sends no Exit messages, does not push overlapping solid
        /// colliders apart, and does not need a Rigidbody on either side before it sends trigger or
        /// collision messages.
        /// </summary>
        static void Physics()
        {
            foreach (Rigidbody body in Objects.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null && !b.isKinematic))
            {
                if (body.useGravity)
                    body.velocity = body.velocity + new Vector3(0, -9.81f, 0) * Time.deltaTime;
                body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
            }
            List<Collider> colliders = Objects.Where(o => o.activeInHierarchy)
                .Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.transform.IsChildOf(b.transform) || b.transform.IsChildOf(a.transform)
                        || (a.transform.position - b.transform.position).magnitude >= a.radius + b.radius)
                        continue;
                    now.Add((a, b));
                    string phase = touching.Contains((a, b)) ? "Stay" : "Enter";
                    if (a.isTrigger || b.isTrigger)
                    {
                        a.gameObject.SendMessage("OnTrigger" + phase, b);
                        b.gameObject.SendMessage("OnTrigger" + phase, a);
                    }
                    else
                    {
                        a.gameObject.SendMessage("OnCollision" + phase, new Collision(b));
                        b.gameObject.SendMessage("OnCollision" + phase, new Collision(a));
                    }
                }
            touching = now;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Unlike Unity, where deltaTime during Update follows the real frame time, the value here
        /// is fixed at 0.02 in every callback.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float time => Engine.FrameCount * deltaTime;
    }

    public enum KeyCode { Space, R, UpArrow, DownArrow, LeftArrow, RightArrow }

    public static class Input
    {
        static KeyCode[] held = new KeyCode[0], before = new KeyCode[0];

        // The project's input settings: each button's positive and negative key.
        static readonly Dictionary<string, KeyCode[]> buttons = new Dictionary<string, KeyCode[]>
        {
            ["Horizontal"] = new[] { KeyCode.RightArrow, KeyCode.LeftArrow },
            ["Vertical"] = new[] { KeyCode.UpArrow, KeyCode.DownArrow },
            ["Action Button"] = new[] { KeyCode.Space },
        };

        internal static void Press(KeyCode[] keys)
        {
            before = held;
            held = keys;
        }

        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static bool GetButton(string buttonName) => buttons[buttonName].Any(held.Contains);
        public static bool GetButtonDown(string buttonName) => buttons[buttonName].Any(GetKeyDown);

        public static float GetAxisRaw(string axisName) =>
            (held.Contains(buttons[axisName][0]) ? 1 : 0) - (held.Contains(buttons[axisName][1]) ? 1 : 0);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print(message.ToString());
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.Print("quit");
            Engine.Quit = true;
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out object value) && value is int i ? i : 0;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float) lengthSamples / frequency };
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        float stopTime = -1;

        public bool isPlaying => Time.time < stopTime;

        /// <summary>
        /// No sound is played here, unlike Unity. isPlaying only measures the clip's length from
        /// the frame Play was called.
        /// </summary>
        public void Play()
        {
            Engine.Print(gameObject.name + " plays");
            stopTime = Time.time + clip.length;
        }

        public void Stop() => stopTime = -1;
    }

    public class MeshRenderer : Component
    {
        bool shown = true;

        public bool enabled
        {
            get => shown;
            set
            {
                if (value != shown)
                    Engine.Print(gameObject.name + (value ? " visible" : " invisible"));
                shown = value;
            }
        }
    }

    // A sphere centred on its object.
    public class Collider : Component
    {
        public bool isTrigger;
        public float radius = 0.5f;
    }

    // For the build only: no 2D physics runs.
    public class Collider2D : Component
    {
    }

    public class Collision
    {
        public Collision(Collider other)
        {
            collider = other;
        }

        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public class Rigidbody : Component
    {
        bool kinematic;
        public bool useGravity = true;
        public float mass = 1f;
        public Vector3 velocity;

        public bool isKinematic
        {
            get => kinematic;
            set
            {
                if (value)
                    velocity = new Vector3(0, 0, 0);
                kinematic = value;
            }
        }

        public void AddForce(Vector3 force)
        {
            velocity = velocity + force / mass * Time.deltaTime;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.sceneToLoad = sceneName;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown;

        public string text
        {
            get => shown;
            set
            {
                if (value != shown)
                    Engine.Print(gameObject.name + ": " + value);
                shown = value;
            }
        }
    }
}
