// A plain stand-in for the Unity engine: only the members that the table's scripts call, and what a host
// needs to drive them. No rendering, physics simulation or collision detection: the host says what collides.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  public record struct Vector3(float x, float y, float z)
  {
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
  }

  public struct Quaternion
  {
    public static Quaternion identity;
  }

  public static class Mathf
  {
    public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
  }

  public static class Physics
  {
    public static Vector3 gravity;
  }

  // Set by the host for each frame.
  public static class Input
  {
    public static HashSet<string> keysDown = new HashSet<string>();
    public static Dictionary<string, float> axes = new Dictionary<string, float>();

    public static bool GetKeyDown(string name) => keysDown.Contains(name);
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
  }

  public class Object
  {
    // Copies the tag, layer and components into a new object of the scene.
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
      GameObject clone = new GameObject(original.name) { tag = original.tag, layer = original.layer };
      clone.transform.position = position;
      foreach (Component c in original.components)
      {
        Component copy = (Component)c.MemberwiseClone();
        copy.gameObject = clone;
        clone.components.Add(copy);
      }
      return clone;
    }

    public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
  }

  public class GameObject : Object
  {
    // A prefab is taken out of the scene by the host.
    public static List<GameObject> scene = new List<GameObject>();

    public string name;
    public string tag = "Untagged";
    public int layer;
    public Transform transform;
    internal List<Component> components = new List<Component>();

    public GameObject(string name)
    {
      this.name = name;
      transform = new Transform { gameObject = this };
      scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
      T c = new T { gameObject = this };
      components.Add(c);
      return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.tag == tag).ToArray();

    // Calls the method of that name, public or not, on each component that has one.
    public void SendMessage(string methodName, object value = null)
    {
      foreach (Component c in components.ToArray())
      {
        MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
      }
    }
  }

  public class Component : Object
  {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
  }

  public class MonoBehaviour : Component
  {
  }

  public class Transform : Component
  {
    public Vector3 position;
    public Vector3 forward = new Vector3(0, 0, 1);
  }

  public class Rigidbody : Component
  {
    public float mass = 1;
    public Vector3 velocity;

    // As the default force mode, over one physics step of 0.02 s.
    public void AddForce(Vector3 force)
    {
      velocity += force * (0.02f / mass);
    }
  }

  public class Light : Component
  {
    public float intensity = 1;
  }

  public class Animator : Component
  {
    private Dictionary<string, bool> bools = new Dictionary<string, bool>();

    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
  }

  public struct JointSpring
  {
    public float spring, damper, targetPosition;
  }

  public class HingeJoint : Component
  {
    public bool useSpring, useLimits;
    public JointSpring spring;
  }

  public struct AnimatorStateInfo
  {
  }

  public class StateMachineBehaviour
  {
    public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
  }

  public class Collision
  {
    public GameObject gameObject;
  }
}
