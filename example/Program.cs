// The example's start: dotnet run --project example -- SCENE [--seed N] [--android]
// Reads one move a line from standard input and prints the screen after each; the scripts' log
// (print, Debug.Log) goes to standard error.
using System;
using System.Linq;

public static class Program
{
    public static int Main(string[] args)
    {
        string scene = args.FirstOrDefault(a => !a.StartsWith("--"));
        int seedAt = Array.IndexOf(args, "--seed");
        if (scene == null || Array.IndexOf(Game.SceneNames, scene) < 0 || (seedAt >= 0 && seedAt + 1 >= args.Length))
        {
            Console.WriteLine("usage: example SCENE [--seed N] [--android]   SCENE: " + string.Join(", ", Game.SceneNames));
            return 2;
        }
        if (seedAt >= 0) { UnityEngine.Random.InitState(int.Parse(args[seedAt + 1])); }
        Game game = new Game(scene, args.Contains("--android"));
        game.Frame();
        Console.WriteLine(game.Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") { break; }
            string refused = game.Move(line);
            Console.WriteLine("> " + line.Trim() + (refused == null ? string.Empty : "   (" + refused + ")"));
            Console.WriteLine(game.Screen());
        }
        return 0;
    }
}
