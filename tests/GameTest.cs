using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays a fresh game as the start program does: the scene built and its frames stepped,
/// with progress saved in a folder of the test's own.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string saveFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    protected GameTest()
    {
        Application.persistentDataPath = saveFolder;
        StartGame();
    }

    protected static void StartGame()
    {
        EngineLoop.Reset();
        ConsoliAds.Instance = new ConsoliAds();
        Scene.Build();
        EngineLoop.Step();
    }

    protected static void Steps(int count)
    {
        for (int i = 0; i < count; i++) EngineLoop.Step();
    }

    protected static T Shown<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    protected static GameManager.GameState[] Menus()
    {
        return MenuManager.Instance.states.Reverse().ToArray();
    }

    protected static int Played(AudioClip clip)
    {
        return SoundManager.Instance.oneShotSource.oneShots.Count(c => c == clip);
    }

    public void Dispose()
    {
        if (Directory.Exists(saveFolder)) Directory.Delete(saveFolder, true);
    }
}
