// Stand-in for the Unity engine: only what PritatraAds and the example call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour
{
    // No frames here: a coroutine runs to its end at once.
    public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) { } }
}

public class GameObject
{
    readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
    public bool activeSelf { get; private set; } = true;
    public void SetActive(bool value) { activeSelf = value; }
    public T AddComponent<T>() where T : MonoBehaviour, new() { T component = new T(); components.Add(component); return component; }
    public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

    // As Unity calls Start.
    public void SendMessage(string methodName)
    {
        foreach (MonoBehaviour component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}

public static class Time { public static float timeScale = 1f; }
public static class Debug { public static void Log(object message) { System.Console.WriteLine(message); } }
public class WaitForSeconds { public WaitForSeconds(float seconds) { } }
public class SerializeField : System.Attribute { }
