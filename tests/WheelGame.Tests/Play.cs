using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WheelGame.Tests
{
    /// <summary>Starts the game through the player's scene builders and drives it with its commands.</summary>
    public static class Play
    {
        /// <summary>
        /// This snapshot of SharedCls static fields is taken on the first Start, before any boot,
        /// so every later test begins from these values.
        /// </summary>
        static readonly Dictionary<FieldInfo, object> sharedDefaults = new Dictionary<FieldInfo, object>();

        public static void Start(string culture = "en-US", bool keepPrefs = false, bool server = false)
        {
            // Without a server the proxy variable is cleared, so a stub started by an earlier test
            // is not reached.
            if (server) Server.Up();
            else Environment.SetEnvironmentVariable("http_proxy", null);
            Engine.Reset();
            if (sharedDefaults.Count == 0)
                foreach (FieldInfo f in typeof(SharedCls).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    sharedDefaults[f] = f.GetValue(null);
            foreach (KeyValuePair<FieldInfo, object> d in sharedDefaults) d.Key.SetValue(null, d.Value);
            // Restoring the snapshot would hand back the same list objects along with their
            // earlier entries, so these lists are replaced with fresh ones.
            SharedCls.ArkadasListesi = new List<string>();
            SharedCls.DavetListesi = new List<string>();
            // A new temporary folder means empty prefs. keepPrefs restarts on the previous folder.
            if (!keepPrefs) Application.persistentDataPath = Directory.CreateTempSubdirectory("wheel").FullName;
            CultureInfo.CurrentUICulture = new CultureInfo(culture);
            // A fixed seed gives the same puzzles and spins on every run.
            UnityEngine.Random.InitState(7);
            Program.Boot();
        }

        public static string Do(string command)
        {
            string shown = Commands.Execute(command);
            // Commands report failure as text starting with "error", which fails the test. Other
            // text such as "refused" is returned so the test can assert on it.
            Assert.False(shown.StartsWith("error"), shown);
            return shown;
        }
        public static void Wait(float seconds) { Engine.Run(seconds); }
        /// <summary>What the game prints while the action runs.</summary>
        public static string Output(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // Console.Out is restored even when the action throws, so later tests still write to
            // the real console.
            try { action(); }
            finally { Console.SetOut(console); }
            return output.ToString();
        }
        public static GameObject Obj(string path) { return Commands.Resolve(path); }
        public static string Text(string path) { return Obj(path).GetComponent<Text>().text; }
        public static string Anim(string path) { return Obj(path).GetComponent<Animator>().state; }
        public static int Gems { get { return ObscuredPrefs.GetInt("Gem"); } }
        public static GameCode Code { get { return Obj("Game/GameCode").GetComponent<GameCode>(); } }

        /// <summary>Opens pack 1 from the menu with the given puzzle and waits for the board.</summary>
        public static void Game(string puzzle, bool tutorialSeen = true)
        {
            if (tutorialSeen) PlayerPrefs.SetInt("GameTutorial", 1);
            Do("Game/GamePack/ItemList/PackItem1 PackItem.BtnPack");
            // BtnPack has already chosen a puzzle, and this overrides it before the scene loads.
            // Padding to 40 fills the forty board boxes, and "Test" becomes the category title.
            SharedCls.PlayPackQuest = "Test|" + puzzle.PadRight(40);
            Do("Game/Code PackMenu.SahneYukle WheelPlay");
            Wait(5);
        }

        public static void Cheat(string input)
        {
            Do("set Game/Hile/HileInput " + input);
            Do("Game/GameCode GameCode.BtnHile");
        }

        /// <summary>The player's spin by a drag, stopped on the wanted slice by the game's own cheat.</summary>
        public static void Spin(string slice)
        {
            Do("drag");
            Cheat("cark:" + slice);
            // WheelStatus is false while the wheel turns and true once it stops.
            WaitUntil(() => Code.WheelTrn.WheelStatus);
        }

        /// <summary>Spins onto a value slice and presses one consonant, through the joker bar.</summary>
        public static void Guess(string slice, string letter)
        {
            Spin(slice);
            Wait(1);
            Do("Game/BottomBar BottomBar.JokerMove2 0");
            Wait(1);
            Do("Game/BottomBar/Keyboard/Grd/" + letter + " KeyBox.ClickPress");
        }

        public static void WaitUntil(Func<bool> done, float seconds = 60)
        {
            // Time advances in 0.1 s game steps for up to 60 game seconds. The final check turns a
            // timeout into a failure.
            for (float t = 0; t < seconds && !done(); t += 0.1f) Engine.Run(0.1f);
            Assert.True(done(), "timed out");
        }

        public static void NoErrors() { Assert.Empty(Engine.errors); }
    }

    /// <summary>The score server stand-in, started once for the tests that need it.</summary>
    public static class Server
    {
        static Process process;
        static int port;

        public static void Up()
        {
            // The stub is started once per test run and killed when the process exits.
            if (process == null)
            {
                port = FreePort();
                string dll = Path.Combine(Root, "stubs", "ScoreServer", "bin", Config, "net10.0", "ScoreServer.dll");
                process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --urls http://127.0.0.1:" + port) { UseShellExecute = false });
                AppDomain.CurrentDomain.ProcessExit += (s, e) => process.Kill();
                // The loop waits up to 100 × 100 ms = 10 s for the port to accept connections.
                for (int i = 0; i < 100 && !Answers(port); i++) System.Threading.Thread.Sleep(100);
            }
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
        }

        /// <summary>
        /// The proxy points at a port that was free a moment ago with nothing listening, so
        /// requests are refused.
        /// </summary>
        public static void Down() { Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + FreePort()); }

        /// <summary>Points the game at a server that answers every request with an empty body.</summary>
        public static void Empty()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            System.Threading.Tasks.Task.Run(() =>
            {
                while (true)
                    using (TcpClient c = listener.AcceptTcpClient())
                    {
                        StreamReader request = new StreamReader(c.GetStream());
                        // The loop reads up to the blank line that ends the request headers and
                        // then answers.
                        while (request.ReadLine() != string.Empty) { }
                        byte[] reply = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                        c.GetStream().Write(reply, 0, reply.Length);
                        // Shutting down the sending side marks the end of the reply, and the rest
                        // of the request is drained before the connection is disposed.
                        c.Client.Shutdown(SocketShutdown.Send);
                        request.ReadToEnd();
                    }
            });
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
        }

        static bool Answers(int port)
        {
            try { using (TcpClient c = new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }
        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
        /// <summary>
        /// The configuration follows the folder the tests were built into, so the stub is taken
        /// from the matching build.
        /// </summary>
        static string Config { get { return AppContext.BaseDirectory.Contains("/Release/") ? "Release" : "Debug"; } }
        public static string Root
        {
            get
            {
                DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory);
                while (!Directory.Exists(Path.Combine(d.FullName, "stubs"))) d = d.Parent;
                return d.FullName;
            }
        }
    }
}
