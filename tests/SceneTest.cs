using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game's scenes as example/ builds them and reads what the engine prints.
public abstract class SceneTest
{
    readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        Scenes.Register();
        Engine.Quit = false;
        System.Console.SetOut(output);
    }

    protected string Log => output.ToString();

    protected void Load(string scene, int entry = 0)
    {
        PlayerPrefs.SetInt("RoundaboutEntryNumber", entry);
        Engine.Load(scene);
    }

    protected void Run(int frames, params KeyCode[] held)
    {
        for (int i = 0; i < frames; i++)
            Engine.Frame(held);
    }

    // Runs frames holding the keys until the text is printed, and tells whether it was.
    protected bool RunUntil(string text, int frames = 1000, params KeyCode[] held)
    {
        int from = Log.Length;
        for (int i = 0; i < frames && Log.IndexOf(text, from) < 0; i++)
            Engine.Frame(held);
        return Log.IndexOf(text, from) >= 0;
    }

    protected void AssertInOrder(params string[] lines)
    {
        int at = 0;
        foreach (string line in lines)
        {
            at = Log.IndexOf(line, at);
            Assert.True(at >= 0, line + " is missing or out of order in:\n" + Log);
        }
    }

    protected static Transform Find(string name) => GameObject.Find(name).transform;
}
