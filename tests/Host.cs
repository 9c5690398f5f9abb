using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test drives the example's own scenes and commands, with a fresh prefs file.
public abstract class HostTest
{
    protected HostTest() => PlayerPrefs.Open(Path.GetTempFileName());

    protected static bool Shows(string drawn) => Engine.screen.Contains(drawn);

    protected static bool Active(string name) => Engine.scene.First(obj => obj.name == name).active;

    protected static string Playing(string name) => GameObject.Find(name).GetComponent<Animation>().playing;

    // What the commands print on standard output.
    protected static string Printed(params string[] commands)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        foreach (var command in commands)
            Game.Run(command);
        Console.SetOut(console);
        return output.ToString();
    }
}
