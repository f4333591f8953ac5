// A plain stand-in for the Unity engine, the host that loads the game's scripts. It holds only the
// members that src/ and example/ call: a scene of GameObjects, a player loop, an orthographic camera,
// raycasts against unit boxes, a replayed pointer and PlayerPrefs kept for the process's life.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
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

        /// <summary>
        /// Moves current by at most maxDistanceDelta along the line to target, landing exactly on it.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            double dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
            double distance = Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance <= maxDistanceDelta)
            {
                return target;
            }
            double step = maxDistanceDelta / distance;
            return new Vector3((float)(current.x + dx * step), (float)(current.y + dy * step), (float)(current.z + dz * step));
        }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class Object
    {
        private string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>
        /// Adds a clone named "name(Clone)" to the scene, with the original's tag and collider.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.tag = original.tag;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            if (original.GetComponent<Collider>() != null)
            {
                clone.AddComponent<Collider>();
            }
            return clone;
        }

        public static void Destroy(Object obj)
        {
            PlayerLoop.scene.Remove(obj as GameObject);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";

        public bool activeSelf = true;

        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Creates an object with a Transform, in the scene.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            PlayerLoop.scene.Add(this);
        }

        public Transform transform
        {
            get { return GetComponent<Transform>(); }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return PlayerLoop.scene.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return PlayerLoop.scene.Where(o => o.activeSelf && o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public Quaternion rotation;
    }

    /// <summary>
    /// A unit box around its object's position.
    /// </summary>
    public class Collider : Component
    {
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    /// <summary>
    /// An orthographic camera looking along +z.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public int pixelWidth = 1080;

        public int pixelHeight = 1920;

        /// <summary>
        /// The camera on the object tagged "MainCamera".
        /// </summary>
        public static Camera main
        {
            get { return GameObject.FindGameObjectsWithTag("MainCamera")[0].GetComponent<Camera>(); }
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 viewport = ScreenToViewportPoint(position);
            Vector3 eye = transform.position;
            float height = 2f * orthographicSize;
            float width = height * pixelWidth / pixelHeight;
            return new Ray { origin = new Vector3(eye.x + (viewport.x - 0.5f) * width, eye.y + (viewport.y - 0.5f) * height, eye.z) };
        }
    }

    /// <summary>
    /// A ray from origin along +z, as the orthographic camera casts them.
    /// </summary>
    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>
        /// Finds the nearest collider of an active object that the ray passes through.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (GameObject item in PlayerLoop.scene.Where(o => o.activeSelf && o.GetComponent<Collider>() != null))
            {
                Vector3 p = item.transform.position;
                if (Math.Abs(ray.origin.x - p.x) <= 0.5f && Math.Abs(ray.origin.y - p.y) <= 0.5f && p.z + 0.5f >= ray.origin.z && p.z < nearest)
                {
                    nearest = p.z;
                    hitInfo.collider = item.GetComponent<Collider>();
                }
            }
            return hitInfo.collider != null;
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;

        internal static bool buttonDown;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && buttonDown;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Seconds per frame, at a steady 60 frames a second.
        /// </summary>
        public static float deltaTime = 1f / 60f;
    }

    /// <summary>
    /// Saved values, kept for as long as the process runs.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) ? (int)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) ? (string)value : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void Save()
        {
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    /// <summary>
    /// The engine's player loop over the scene's objects.
    /// </summary>
    public static class PlayerLoop
    {
        public static readonly List<GameObject> scene = new List<GameObject>();

        /// <summary>
        /// Runs one frame: Start once, then Update, on every enabled MonoBehaviour of an active
        /// object. A tap holds the mouse button down for this frame only.
        /// </summary>
        public static void Frame(bool tap)
        {
            Input.buttonDown = tap;
            foreach (string method in new[] { "Start", "Update" })
            {
                foreach (MonoBehaviour behaviour in scene.ToArray().Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()))
                {
                    if (behaviour.enabled && (method == "Update" || !behaviour.started))
                    {
                        behaviour.started = true;
                        behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
                    }
                }
            }
            Input.buttonDown = false;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current = new EventSystem();

        /// <summary>
        /// The UI object under the pointer, if any.
        /// </summary>
        public GameObject pointerOver;

        public bool IsPointerOverGameObject()
        {
            return pointerOver != null && pointerOver.activeSelf;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
