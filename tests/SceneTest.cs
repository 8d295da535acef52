using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and empty PlayerPrefs; the engine stand-in is static.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.NewScene();
        PlayerPrefs.DeleteAll();
    }

    protected static void Play(float seconds)
    {
        for (int frame = 0; frame < System.Math.Round(seconds * 10); frame++)
        {
            Engine.RunFrame(0.1f);
        }
    }
}
