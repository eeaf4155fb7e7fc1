// A plain stand-in for the Unity engine: the members the core calls; no rendering, physics or frame loop.
namespace UnityEngine {

    #region

    using System.Collections.Generic;

    #endregion

    public struct Vector3 {

        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * System.Math.Clamp(t, 0f, 1f);
    }

    public struct Quaternion {
    }

    public class Object {

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component {
            var clone = new GameObject(original.gameObject.name).Add((T)original.MemberwiseClone());
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        /// <summary>
        /// Only deactivates the object, unlike Unity, which destroys it at the end of the current
        /// update loop.
        /// </summary>
        public static void Destroy(GameObject gameObject) => gameObject.SetActive(false);
    }

    public class GameObject : Object {

        private readonly List<Component> components = new();

        public string name, tag;

        public int layer;

        public GameObject(string name) => this.name = name;

        public Transform transform { get; } = new();

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => this.activeSelf = value;

        public T AddComponent<T>() where T : Component, new() => this.Add(new T());

        public T GetComponent<T>() where T : Component => (T)this.components.Find(component => component is T);

        internal T Add<T>(T component) where T : Component {
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }
    }

    public class Component : Object {

        public GameObject gameObject { get; internal set; }

        public Transform transform => this.gameObject.transform;
    }

    public class MonoBehaviour : Component {
    }

    public class Rigidbody : Component {

        public Vector3 velocity { get; set; }
    }

    public class Transform {

        public Vector3 position { get; set; }

        public Quaternion rotation { get; set; }

        public Vector3 forward { get; set; }

        /// <summary>
        /// Stores the raw, unnormalised direction as forward, unlike Unity, which rotates the
        /// transform and keeps forward a unit vector.
        /// </summary>
        public void LookAt(Vector3 point) => this.forward = point - this.position;
    }

    public class Camera : Component {

        public static Camera main { get; set; }

        /// <summary>
        /// Adds the screen point to the camera position, unlike Unity, which maps it through the
        /// camera's projection.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => this.transform.position + position;
    }

    public static class Input {

        public static Vector3 mousePosition { get; set; }
    }

    public static class Time {

        public static float deltaTime { get; set; }
    }

    public static class Application {

        public static int loadedLevel { get; private set; }

        public static string loadedLevelName { get; private set; }

        public static void LoadLevel(int index) => loadedLevel = index;

        public static void LoadLevel(string name) => loadedLevelName = name;
    }
}
