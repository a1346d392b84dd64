using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as example/ does, with its own PlayerPrefs file, and drives it by typed commands.</summary>
public abstract class GameTest : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
    readonly StringWriter output = new StringWriter();
    readonly StringWriter console = new StringWriter();

    protected GameTest() => Console.SetOut(console);

    /// <summary>Starts at the Loader scene with these saved values ("key=value"), or as a first run without any.</summary>
    protected void Start(params string[] saved)
    {
        File.WriteAllLines(prefs, saved.Length == 0 ? saved : saved.Append("saved=1"));
        Host.Start(prefs);
    }

    /// <summary>The next start, reading what this one saved.</summary>
    protected void Restart() => Host.Start(prefs);

    protected void Run(params string[] commands)
    {
        foreach (var command in commands) Host.Execute(command, output);
        Assert.Equal("", output.ToString());
    }

    protected static void Until(Func<bool> done, float seconds)
    {
        for (int i = 0; i < seconds * 60 && !done(); i++) Engine.Frame();
        Assert.True(done());
    }

    protected static GameManager GM => GameManager.instance;
    protected static GameObject Obj(string name) => Host.Find(name);
    protected static T Get<T>(string name) => Host.Find(name).GetComponent<T>();
    protected static string Text(string name) => Get<TMP_Text>(name).text;
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);
    protected string Log => console.ToString();
    protected static int Count(string name) => Engine.Live().Count(g => g.name == name && g.activeInHierarchy);

    public void Dispose()
    {
        File.Delete(prefs);
        Assert.DoesNotContain("Exception", Log);
    }
}
