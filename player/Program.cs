// The start: a console program that does the engine host's part. It registers the scenes, loads the
// one named on the command line (index or name, 0 when none is given) and plays the commands read
// from standard input, one a line:
//   wait SECONDS   runs frames of 1/60 s
//   tap X Y        presses the left button at pixel X,Y (origin bottom left) and releases it a frame later
//   down X Y       presses and holds
//   up             releases
//   show           prints what the screen holds
// At the end of input it sends OnApplicationQuit.
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
    static void Main(string[] args)
    {
        Scenes.Register();
        Host.LoadScene(args.Length > 0 ? args[0] : "0");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (words.Length == 0)
                    continue;
                else if (words[0] == "wait")
                    Host.Wait(Number(words[1]));
                else if (words[0] == "tap")
                    Host.Tap(Number(words[1]), Number(words[2]));
                else if (words[0] == "down")
                    Host.Press(Number(words[1]), Number(words[2]));
                else if (words[0] == "up")
                    Host.Release();
                else if (words[0] == "show")
                    Console.WriteLine(string.Join(Environment.NewLine, Host.Describe()));
                else
                    Console.WriteLine("Unknown command: " + line);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("Usage: wait SECONDS | tap X Y | down X Y | up | show");
            }
        }
        Host.Quit();
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }
}
