// A plain stand-in for the Unity engine, which is not rebuilt; Engine does the engine's part.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Checks only for null, unlike Unity, which also treats a destroyed object as false.
    /// </summary>
    public static implicit operator bool(Object o) => o != null;
}

public class MonoBehaviour : Object
{
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
}

public class WaitForEndOfFrame { }

public class SerializeField : System.Attribute { }

public static class Engine
{
    private static List<IEnumerator> waiting = new();

    public static void Set(object script, string field, object value) => script.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(script, value);

    public static void Start(object script) => script.GetType().GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, null);

    public static void EndFrame()
    {
        var resumed = waiting;
        waiting = new();
        resumed.ForEach(Resume);
    }

    internal static void Resume(IEnumerator routine)
    {
        if (routine.MoveNext())
            waiting.Add(routine);
    }
}
