// A plain stand-in for the Unity engine: only what the scripts in src/ call, and its frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public enum KeyCode
    {
        Space, A, D
    }

    public struct Vector3
    {
        public static Vector3 forward = new Vector3(0, 0, 1), left = new Vector3(-1, 0, 0);
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at one sixtieth of a second, while Unity measures each frame's real duration.
        /// </summary>
        public static float deltaTime = 1 / 60f, time;
    }

    public static class Input
    {
        public static List<KeyCode> keys = new();

        public static bool GetKey(KeyCode key) => keys.Contains(key);
    }

    public static class Random
    {
        public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
    }

    public class WaitForSeconds
    {
        public float until;

        public WaitForSeconds(float seconds) => until = Time.time + seconds;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Transform
    {
        public Vector3 position;

        public void Translate(Vector3 translation) => position += translation;
    }

    public class GameObject
    {
        public string tag;
        public Transform transform = new();
        public List<MonoBehaviour> components = new();
        public float destroyTime = float.MaxValue;

        /// <summary>
        /// Stores its argument as the tag, while Unity's constructor sets the object's name and
        /// leaves the tag "Untagged".
        /// </summary>
        public GameObject(string tag)
        {
            this.tag = tag;
            SceneManager.objects.Add(this);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class MonoBehaviour
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public GameObject gameObject;
        public List<IEnumerator> coroutines = new();

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

        // Sets a field by its name, as the editor does from a scene.
        public MonoBehaviour Set(string field, object value)
        {
            GetType().GetField(field, Members).SetValue(this, value);
            return this;
        }

        public object SendMessage(string methodName, params object[] args) => GetType().GetMethod(methodName, Members)?.Invoke(this, args);

        /// <summary>
        /// Only queues the routine, so its first step runs in the next Frame, while Unity runs a
        /// coroutine up to its first yield at once.
        /// </summary>
        public void StartCoroutine(string methodName) => coroutines.Add((IEnumerator)SendMessage(methodName));

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.tag);
            copy.transform.position = position;
            foreach (MonoBehaviour component in original.components)
            {
                MonoBehaviour clone = (MonoBehaviour)component.MemberwiseClone();
                clone.gameObject = copy;
                clone.coroutines = new();
                copy.components.Add(clone);
            }
            return copy;
        }

        public static void Destroy(GameObject obj, float t = 0) => obj.destroyTime = Time.time + t;
    }

    public class Rigidbody : MonoBehaviour
    {
        public Vector3 velocity;

        /// <summary>
        /// Adds the force straight to velocity, and nothing moves the position by it or applies
        /// gravity, unlike Unity's physics.
        /// </summary>
        public void AddForce(float x, float y, float z) => velocity += new Vector3(x, y, z);
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static List<GameObject> objects = new();
        public static List<Action> scenes = new();
        private static HashSet<MonoBehaviour> started = new();
        private static HashSet<(GameObject, GameObject)> touching = new();

        /// <summary>
        /// Rebuilds the scene at once, while Unity finishes a LoadScene in the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            objects.Clear();
            scenes[sceneBuildIndex]();
        }

        public static void Frame()
        {
            GameObject[] all = objects.ToArray();
            MonoBehaviour[] behaviours = all.SelectMany(o => o.components).ToArray();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (started.Add(behaviour))
                {
                    behaviour.SendMessage("Start");
                }
                behaviour.SendMessage("Update");
            }
            foreach (IEnumerator routine in behaviours.SelectMany(b => b.coroutines).ToArray())
            {
                if (!(routine.Current is WaitForSeconds wait) || Time.time >= wait.until)
                {
                    routine.MoveNext();
                }
            }
            // Objects touch when less than one unit apart along x and z; each one hears of the other.
            HashSet<(GameObject, GameObject)> now = new();
            foreach (GameObject a in all)
            {
                foreach (GameObject b in all)
                {
                    Vector3 apart = a.transform.position + b.transform.position * -1;
                    if (a != b && Math.Abs(apart.x) < 1 && Math.Abs(apart.z) < 1 && now.Add((a, b)) && !touching.Contains((a, b)))
                    {
                        foreach (MonoBehaviour behaviour in a.components)
                        {
                            behaviour.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
                        }
                    }
                }
            }
            touching = now;
            Time.time += Time.deltaTime;
            objects.RemoveAll(o => o.destroyTime <= Time.time);
        }
    }
}
