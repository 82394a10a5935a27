// Stand-in for the Unity engine: only the members that the game's scripts and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { None, F5 }

public class Object
{
    public string name;
}

public class TextAsset : Object
{
    public string text;
}

public class AudioClip : Object
{
}

public class GameObject : Object
{
    public static List<GameObject> all = new List<GameObject>();
    public string tag;
    public bool activeSelf = true;
    public Transform transform;
    List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    /// <summary>
    /// Searches every object in the list, active or not, unlike Unity, whose Find returns only
    /// active objects.
    /// </summary>
    public static GameObject Find(string name) => all.Find(g => g.name == name);

    public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.tag == tag);

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value) => activeSelf = value;

    /// <summary>
    /// Calls the method on components of inactive objects too, and does nothing when no component
    /// has the method. Unity skips inactive objects and by default logs an error when no component
    /// receives the message.
    /// </summary>
    public void SendMessage(string methodName)
    {
        foreach (Component component in components.ToArray())
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, null);
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string name => gameObject.name;

    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Transform : Component, IEnumerable
{
    public Vector3 position;
    List<Transform> children = new List<Transform>();

    public void SetParent(Transform parent) => parent.children.Add(this);

    public Transform Find(string name) => children.Find(c => c.name == name);

    public void Translate(Vector3 translation) => position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);

    public IEnumerator GetEnumerator() => children.GetEnumerator();
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
}

public struct Rect
{
    public Rect(float x, float y, float width, float height)
    {
    }
}

public class GUIContent
{
    public string text;

    public GUIContent(string text) => this.text = text;
}

public class AudioSource : Component
{
    // The sound device's stand-in.
    public void PlayOneShot(AudioClip clip) => Console.WriteLine("Sound: " + clip.name);
}

public static class Resources
{
    public static T Load<T>(string path) where T : Object, new()
    {
        string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
        string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
        if (file == null)
        {
            return null;
        }
        T asset = new T();
        asset.name = Path.GetFileName(path);
        if (asset is TextAsset textAsset)
        {
            textAsset.text = File.ReadAllText(file);
        }
        return asset;
    }
}

public static class Random
{
    static System.Random random = new System.Random();

    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Screen
{
    public static int width = 1920;
    public static int height = 1080;
}

public static class Time
{
    public static float time;
}

public static class Input
{
    public static int touchCount;
    public static KeyCode keyDown;

    public static bool GetKeyDown(KeyCode key) => keyDown == key;
}

public static class Application
{
    /// <summary>
    /// Here this is the working directory; Unity gives a per-application user data folder.
    /// </summary>
    public static string persistentDataPath = Directory.GetCurrentDirectory();
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class GUI
{
    public delegate void WindowFunction(int id);

    /// <summary>
    /// Does nothing here; in Unity it lets the window be dragged.
    /// </summary>
    public static void DragWindow(Rect position)
    {
    }
}

// The renderer's stand-in: prints what it draws.
public static class GUILayout
{
    public static string clicked;
    static string row;

    public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text)
    {
        Console.WriteLine(text);
        func(id);
        return screenRect;
    }

    public static void Space(float pixels)
    {
    }

    public static void BeginHorizontal() => row = "";

    public static void EndHorizontal() => Console.WriteLine(row.TrimEnd());

    public static bool Button(GUIContent content)
    {
        row += "[" + content.text + "] ";
        return content.text == clicked;
    }
}
