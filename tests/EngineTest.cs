using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a freshly launched game: every static of the scripts and of the engine
/// stand-in back to its first value (so empty PlayerPrefs), and the scenes registered to load.
/// </summary>
public abstract class EngineTest
{
    static readonly List<KeyValuePair<FieldInfo, object>> firstValues = FirstValues();

    static List<KeyValuePair<FieldInfo, object>> FirstValues()
    {
        var values = new List<KeyValuePair<FieldInfo, object>>();
        foreach (var type in typeof(HomeButton).Assembly.GetTypes().Concat(typeof(Scenes).Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters))
        {
            RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                values.Add(new KeyValuePair<FieldInfo, object>(field, field.GetValue(null)));
        }
        return values;
    }

    /// <summary>Collections held by statics (objects, PlayerPrefs, ...) are emptied, as at launch.</summary>
    protected EngineTest()
    {
        foreach (var first in firstValues)
        {
            first.Key.SetValue(null, first.Value);
            if (first.Value != null && !(first.Value is Array))
                first.Value.GetType().GetMethod("Clear", Type.EmptyTypes)?.Invoke(first.Value, null);
        }
        Scenes.Register();
    }

    protected static T Find<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    /// <summary>Loads the scene at that build index and runs the frames that wake and start it.</summary>
    protected static void Load(int index)
    {
        SceneManager.LoadScene(index);
        Engine.Frames(2);
    }

    /// <summary>Plays the level from the play scene for that long, then parks and stops the car.</summary>
    protected static void FinishLevel(int counter, float seconds)
    {
        LevelManager.CurrentLevCounter = counter;
        Load(1);
        Engine.Frames((int)(seconds * 10), 0.1f);
        Scenes.ParkCar();
        Engine.Frames(4);
    }

    /// <summary>A UI button: its Button and the Image it draws.</summary>
    protected static GameObject Button(string name)
    {
        var button = new GameObject(name);
        button.AddComponent<UnityEngine.UI.Image>();
        button.AddComponent<UnityEngine.UI.Button>();
        return button;
    }

    protected static Sprite[] Sprites(int count)
    {
        return Enumerable.Range(0, count).Select(i => new Sprite { name = "sprite" + i }).ToArray();
    }
}
