using System;
using System.IO;
using Xunit;

// The engine stand-in runs one device at a time through static state, so tests run one by one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene as the example does, with the scripts' log kept for the test to read.</summary>
public abstract class SceneTest
{
    protected readonly StringWriter log = new StringWriter();

    protected Game Start(string scene, int seed, bool android = false)
    {
        Console.SetError(log);
        UnityEngine.Random.InitState(seed);
        Game game = new Game(scene, android);
        game.Frame();
        return game;
    }

    protected void NoExceptionLogged()
    {
        Assert.DoesNotContain("Exception", log.ToString());
    }
}
