// Stand-in for the Unity engine (UnityEngine): only the members that the game's scripts, the start and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string _header) { } }
    public class SerializeField : Attribute { }
    public class SpaceAttribute : Attribute { public SpaceAttribute(float _height) { } }
    public class RangeAttribute : Attribute { public RangeAttribute(float _min, float _max) { } }
    public class TooltipAttribute : Attribute { public TooltipAttribute(string _tooltip) { } }

    public record struct Vector2(float x, float y);
    public record struct Vector3(float x, float y, float z)
    {
        /// <summary>
        /// A zero vector yields NaN here; Unity returns a zero vector.
        /// </summary>
        public Vector3 normalized => new Vector3(x, y, z) / MathF.Sqrt(Dot(this, this));
        public static Vector3 operator -(Vector3 _a, Vector3 _b) => new Vector3(_a.x - _b.x, _a.y - _b.y, _a.z - _b.z);
        public static Vector3 operator /(Vector3 _a, float _d) => new Vector3(_a.x / _d, _a.y / _d, _a.z / _d);
        public static float Dot(Vector3 _a, Vector3 _b) => _a.x * _b.x + _a.y * _b.y + _a.z * _b.z;
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public static class Random
    {
        static readonly System.Random s_Random = new System.Random();
        public static int Range(int _min, int _max) => s_Random.Next(_min, _max);
        /// <summary>
        /// Excludes _max here, while Unity's float Random.Range can return _max.
        /// </summary>
        public static float Range(float _min, float _max) => _min + (float)s_Random.NextDouble() * (_max - _min);
    }

    public enum KeyCode { Space, X }
    public static class Input
    {
        // The host puts the keys that went down this frame here, and clears them after it.
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode _key) => keysDown.Contains(_key);
    }

    public enum CursorLockMode { None, Locked }
    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;
    }

    public class Object
    {
        internal static readonly List<GameObject> s_GameObjects = new List<GameObject>();
        public string name;

        public static T[] FindObjectsOfType<T>() where T : Object =>
            s_GameObjects.SelectMany(g => g.m_Components.Prepend<Object>(g)).OfType<T>().ToArray();

        // Copies the original's whole GameObject; references to its components point at the copies.
        public static T Instantiate<T>(T _original) where T : Component
        {
            GameObject source = _original.gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)") { layer = source.layer };
            Dictionary<Object, Object> copies = new Dictionary<Object, Object> { [source] = copy };
            copy.m_Components.Clear();
            foreach (Component component in source.m_Components)
            {
                Component clone = (Component)component.MemberwiseClone();
                copies[component] = clone;
                copy.m_Components.Add(clone);
            }
            foreach (Component component in copy.m_Components)
            {
                for (Type type = component.GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(component) is Object value && copies.TryGetValue(value, out Object target)) field.SetValue(component, target);
                    }
                }
            }
            copy.SendMessage("Awake");
            return (T)copies[_original];
        }

        public static void Destroy(Object _object)
        {
            // Removes the object at once and throws on a component argument, whereas Unity
            // destroys components or GameObjects after the current frame's updates.
            GameObject gameObject = (GameObject)_object;
            gameObject.SendMessage("OnDestroy");
            s_GameObjects.Remove(gameObject);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        public int layer;
        public Transform transform => (Transform)m_Components[0];

        public GameObject(string _name = "GameObject")
        {
            name = _name;
            s_GameObjects.Add(this);
            AddComponent<Transform>();
        }

        /// <summary>
        /// Awake is not called here, unlike Unity, which calls it as a component is added to an
        /// active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            m_Components.Add(component);
            return component;
        }
        public T GetComponent<T>() => m_Components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A message no component answers is silently skipped here; Unity by default logs an error
        /// for it.
        /// </summary>
        public void SendMessage(string _methodName)
        {
            foreach (Component component in m_Components.ToArray())
            {
                component.GetType().GetMethod(_methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public bool TryGetComponent<T>(out T _component) => (_component = gameObject.GetComponent<T>()) != null;
    }
    public class MonoBehaviour : Component { }
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 forward = new Vector3(0, 0, 1);
    }
    public class Camera : MonoBehaviour { }
    public class Collider : Component { public float radius = 0.5f; }

    public record struct Ray(Vector3 origin, Vector3 direction);
    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }
    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask _mask) => _mask.value;
    }

    public static class Physics
    {
        // The nearest collider on a layer of the mask whose sphere the ray enters within the distance.
        public static bool Raycast(Ray _ray, out RaycastHit _hit, float _maxDistance, int _layerMask)
        {
            _hit = default;
            Vector3 direction = _ray.direction.normalized;
            foreach (Collider collider in Object.FindObjectsOfType<Collider>())
            {
                if ((_layerMask & (1 << collider.gameObject.layer)) == 0) continue;
                Vector3 toCenter = collider.transform.position - _ray.origin;
                float along = Vector3.Dot(toCenter, direction);
                float inside = collider.radius * collider.radius - (Vector3.Dot(toCenter, toCenter) - along * along);
                if (inside < 0) continue;
                float distance = along - MathF.Sqrt(inside);
                if (distance < 0 || distance > _maxDistance || (_hit.collider != null && distance >= _hit.distance)) continue;
                _hit = new RaycastHit { collider = collider, distance = distance };
            }
            return _hit.collider != null;
        }
    }
}
