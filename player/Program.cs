// The start: plays the engine's part. Loads the splash scene as the engine does, runs frames and
// takes the user's commands from standard input or from the file given as the argument.
using System;
using System.IO;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        /// <summary>Loads the splash scene and runs until the menu has started.</summary>
        public static void Boot()
        {
            Scenes.Register();
            Engine.LoadScene("AcilisEkran");
            while (Application.loadedLevelName != "GirisEkran" && Time.time < 30) Engine.Frame();
            Engine.Frame();
        }

        public static void Main(string[] args)
        {
            TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
            Boot();
            Console.WriteLine("scene: " + Application.loadedLevelName);
            string line;
            while (!Application.quitting && (line = input.ReadLine()) != null && line.Trim() != "quit")
            {
                string shown = Commands.Execute(line);
                if (shown != string.Empty) Console.WriteLine(shown.TrimEnd('\n'));
            }
        }
    }
}
