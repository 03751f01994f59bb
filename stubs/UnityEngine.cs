// Stand-in for the Unity engine (namespace UnityEngine): objects, components, the frame loop with
// its coroutines, time, input, PlayerPrefs, audio and the few values the scripts use. It is not
// Unity: no rendering, physics, layout or serialization, only what keeps the scripts' logic running.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] public bool destroyed;
        public virtual string name { get; set; }

        /// <summary>
        /// Here references inside the copied hierarchy still point at the originals, and private
        /// fields not marked NonSerialized are copied too. Unity remaps internal references to the
        /// copies and copies only serialized fields.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject copy = PlayerLoop.Copy(original as GameObject, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            return copy as T;
        }

        public static void Destroy(Object obj)
        {
            // A component passed here becomes null and is skipped, so only whole GameObjects are
            // destroyed. Unity also destroys single components.
            PlayerLoop.destroys.Add(obj as GameObject);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            ((GameObject)obj).kept = true;
        }

        public override string ToString() { return name; }
    }

    public class GameObject : Object
    {
        [NonSerialized] public List<Component> components = new List<Component>();
        [NonSerialized] public bool kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        /// <summary>
        /// In this stub no OnEnable or OnDisable is called, and activating an object runs its Awake
        /// only at the next frame. Unity runs all of these at once.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (!value) PlayerLoop.StopCoroutinesOfInactive();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Awake waits for the next RunFrame here, while Unity calls it inside AddComponent when
        /// the object is active.
        /// </summary>
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour) PlayerLoop.behaviours.Add(behaviour);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            // Matches whole names only; Unity's Find also accepts paths with slashes.
            return PlayerLoop.objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        [NonSerialized] public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        [NonSerialized] public List<Transform> children = new List<Transform>();
        [NonSerialized] Transform parentTransform;
        /// <summary>
        /// Positions are independent in this stub: moving a parent does not move its children, and
        /// localScale affects nothing, unlike Unity's transform hierarchy.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentTransform; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform newParent)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here; in Unity, changing it calls OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] public bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { routine = routine, owner = this };
            PlayerLoop.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopCoroutine(Coroutine coroutine)
        {
            if (coroutine != null) coroutine.done = true;
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Coroutine
    {
        public IEnumerator routine;
        public MonoBehaviour owner;
        public bool done;
        int resumeFrame;
        double resumeTime;

        public bool Ready { get { return !done && PlayerLoop.frameCount >= resumeFrame && Time.now >= resumeTime; } }

        public void Step()
        {
            if (!routine.MoveNext()) { done = true; return; }
            resumeFrame = PlayerLoop.frameCount + 1;
            // Only WaitForSeconds delays longer than one frame here. A yielded Coroutine or
            // IEnumerator is not waited for, unlike Unity, which waits until it finishes.
            resumeTime = routine.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
        }
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        public int sceneIndex;
        public bool isDone;
        public float progress;
    }

    // The frame loop that Unity runs, here driven by the host: one call of RunFrame is one frame.
    public static class PlayerLoop
    {
        public static float frameLength = 1f / 30f;
        public static int frameCount;
        public static bool quit;
        public static List<GameObject> objects = new List<GameObject>();
        public static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        public static List<Coroutine> coroutines = new List<Coroutine>();
        public static List<GameObject> destroys = new List<GameObject>();
        public static List<AsyncOperation> loads = new List<AsyncOperation>();
        public static KeyCode? keyDown;
        public static KeyCode? keyPressed;

        public static void RunFrame()
        {
            frameCount++;
            Time.deltaTime = frameLength * Time.timeScale;
            Time.now += Time.deltaTime;
            keyDown = keyPressed;
            keyPressed = null;
            foreach (MonoBehaviour b in behaviours.ToList().Where(b => !b.awoken && b.gameObject.activeInHierarchy))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (MonoBehaviour b in behaviours.ToList().Where(b => b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in behaviours.ToList().Where(b => b.started && b.enabled && b.gameObject.activeInHierarchy && !b.destroyed))
            {
                Call(b, "Update");
            }
            foreach (Coroutine c in coroutines.ToList().Where(c => c.Ready)) c.Step();
            coroutines.RemoveAll(c => c.done);
            LeanTween.update();
            keyDown = null;
            foreach (GameObject o in destroys.ToList()) DestroyNow(o);
            destroys.Clear();
            foreach (AsyncOperation load in loads.ToList())
            {
                load.progress += 0.5f;
                if (load.progress < 1) continue;
                loads.Remove(load);
                SceneManagement.SceneManager.LoadScene(load.sceneIndex);
                load.isDone = true;
            }
        }

        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds && !quit; t += frameLength) RunFrame();
        }

        public static void PressKey(KeyCode key) { keyPressed = key; }

        public static void Tap(GameObject target)
        {
            if (target == null || !target.activeInHierarchy) return;
            foreach (Component c in target.components.ToList())
            {
                if (c is EventSystems.IPointerClickHandler handler && (!(c is Behaviour b) || b.enabled))
                {
                    handler.OnPointerClick(new EventSystems.PointerEventData());
                }
            }
        }

        // Ends every object, as Unity does on quitting; tests start each game from here.
        public static void Reset()
        {
            foreach (GameObject o in objects.ToList()) DestroyNow(o);
            destroys.Clear();
            loads.Clear();
            LeanTween.tweens.Clear();
            keyPressed = null;
            quit = false;
            Time.timeScale = 1;
        }

        public static void DestroyNow(GameObject target)
        {
            if (target == null || target.destroyed) return;
            foreach (Transform child in target.transform.children.ToList()) DestroyNow(child.gameObject);
            target.destroyed = true;
            target.transform.SetParent(null);
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>())
            {
                b.destroyed = true;
                if (b.awoken) Call(b, "OnDestroy");
                behaviours.Remove(b);
            }
            foreach (Coroutine c in coroutines.Where(c => c.owner.destroyed)) c.done = true;
            objects.Remove(target);
        }

        public static void StopCoroutinesOfInactive()
        {
            foreach (Coroutine c in coroutines.Where(c => !c.owner.gameObject.activeInHierarchy)) c.done = true;
        }

        static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        static void Call(MonoBehaviour behaviour, string method)
        {
            Type type = behaviour.GetType();
            if (!messages.TryGetValue((type, method), out MethodInfo m))
            {
                for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                messages[(type, method)] = m;
            }
            m?.Invoke(behaviour, null);
        }

        // Instantiate: the object, its children and components, each field copied, arrays and lists as copies.
        public static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name);
            copy.SetActive(original.activeSelf);
            copy.transform.SetParent(parent);
            copy.transform.position = original.transform.position;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components.Skip(1))
            {
                Component component = copy.AddComponent(c.GetType());
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsNotSerialized) continue;
                        object value = f.GetValue(c);
                        if (value is Array array) value = array.Clone();
                        else if (value is IList list && value.GetType().IsGenericType) value = Activator.CreateInstance(value.GetType(), list);
                        f.SetValue(component, value);
                    }
                }
            }
            foreach (Transform child in original.transform.children) Copy(child.gameObject, copy.transform);
            return copy;
        }
    }

    public static class Time
    {
        public static double now;
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return PlayerLoop.keyDown == key; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only and lost when the process ends; Unity saves them to disk.
        /// </summary>
        static Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out int v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static void InitState(int seed) { random = new System.Random(seed); }
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class Application
    {
        /// <summary>
        /// Prints the link instead of opening it as Unity does.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            PlayerLoop.quit = true;
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            AsyncOperation load = new AsyncOperation { sceneIndex = index };
            PlayerLoop.loads.Add(load);
            return load;
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;

        /// <summary>
        /// Volume is ignored and only the clip name is printed; no sound plays.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volume)
        {
            if (clip != null) Console.WriteLine("[" + name + "] " + clip.name);
        }

        public void Play()
        {
            isPlaying = clip != null;
            PlayOneShot(clip, 1);
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Stores integer parameters only; unlike Unity's Animator, no state machine or animation
        /// runs.
        /// </summary>
        Dictionary<string, int> values = new Dictionary<string, int>();
        public void SetInteger(string name, int value) { values[name] = value; }
        public int GetInteger(string name) { return values.TryGetValue(name, out int v) ? v : 0; }
    }

    public class Animation : Behaviour { }

    public class Canvas : Behaviour
    {
        public int sortingOrder;
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static float Distance(Vector3 a, Vector3 b) { Vector3 d = a - b; return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
    }

    public static class Mathf
    {
        public static int Min(int a, int b) { return Math.Min(a, b); }
        /// <summary>
        /// Uses a fixed tolerance of 1e-5, while Unity scales its tolerance with the larger
        /// magnitude.
        /// </summary>
        public static bool Approximately(float a, float b) { return Math.Abs(a - b) < 1e-5f; }
    }
}
