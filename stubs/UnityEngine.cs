// Remplaçant de Unity, non reconstruit : sans physique ni rendu.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z = 0) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public struct Quaternion
{
    public static Quaternion identity;
}

public static class Time
{
    public static float deltaTime;
}

public static class Input
{
    public static Dictionary<string, float> axes = new();

    /// <summary>
    /// Unity throws for an axis that isn't set up, but this stub returns 0.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public class GameObject
{
    public static List<GameObject> scene = new();
    public string name;
    public Transform transform;
    private List<Component> _components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = new() { gameObject = this };
        scene.Add(this);
    }

    public static GameObject Find(string name) => scene.Find(g => g.name == name);

    public T AddComponent<T>() where T : Component, new()
    {
        _components.Add(new T { gameObject = this });
        return (T)_components[^1];
    }

    public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in _components)
        {
            // This stub finds only non-public instance methods and does nothing when there is no
            // receiver. Unity calls matching methods whatever their access and, by default, logs
            // an error when nothing receives the message.
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)
                ?.Invoke(component, value == null ? null : new[] { value });
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
    {
        // The copy keeps the original's name, where Unity appends "(Clone)". Children get the same
        // position as the copy, where in Unity they keep their offsets.
        var copy = new GameObject(original.name)
        {
            transform = { parent = parent, position = position, localScale = original.transform.localScale }
        };
        foreach (Transform child in original.transform)
        {
            Instantiate(child.gameObject, position, rotation, copy.transform);
        }
        return copy;
    }

    public static T FindObjectOfType<T>() => GameObject.scene.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
}

public class MonoBehaviour : Component { }

public class Rigidbody : Component
{
    public bool useGravity = true;
}

public class Collision
{
    public GameObject gameObject;
}

public class Transform : Component, IEnumerable
{
    public Transform parent;
    public Vector3 position;
    public Vector3 localScale = new(1, 1, 1);

    public void Translate(Vector3 translation) => position += translation;

    public IEnumerator GetEnumerator() => GameObject.scene.Select(g => g.transform).Where(t => t.parent == this).ToList().GetEnumerator();
}
