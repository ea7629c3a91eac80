using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// each test starts from an empty scene, in a temporary data folder
public abstract class scenetest : IDisposable
{
    protected scenetest()
    {
        Engine.Reset();
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
    }

    public void Dispose() => Engine.Reset();

    protected static void frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    protected static T find<T>() => UnityEngine.Object.FindObjectOfType<T>();

    // active clones of a prefab
    protected static int spawned(string name) => UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.gameObject.name == name);
}
