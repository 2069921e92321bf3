// Stand-in for the Unity engine's application services (UnityEngine): Application, Time, Input,
// Debug, Resources, PlayerPrefs (kept in a file), WWW over HttpClient, and Social. See README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsEditor, WindowsPlayer, IPhonePlayer, Android }
    public enum SystemLanguage { English, French, Turkish, Unknown }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static string loadedLevelName { get; internal set; } = string.Empty;
        /// <summary>The game's own platform, so its Android branches run.</summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static string dataPath { get { return AppContext.BaseDirectory; } }
        public static string persistentDataPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WheelGame");
        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "en": return SystemLanguage.English;
                    case "tr": return SystemLanguage.Turkish;
                    case "fr": return SystemLanguage.French;
                    default: return SystemLanguage.Unknown;
                }
            }
        }
        public static bool quitting;
        public static void LoadLevel(string name) { Engine.pendingScene = name; }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
        /// <summary>
        /// Only raises the flag; Unity ends the player.
        /// </summary>
        public static void Quit() { quitting = true; }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }
    public static class Screen { public static int sleepTimeout; }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
    }

    public static class Input
    {
        static bool down, up;
        static float axisX, axisY;
        public static Vector3 mousePosition;
        /// <summary>Set by the player for the coming frame, as the user's finger does.</summary>
        public static void SetMouse(bool buttonDown, bool buttonUp, Vector3 position, float mouseX, float mouseY)
        {
            down = buttonDown; up = buttonUp; mousePosition = position; axisX = mouseX; axisY = mouseY;
        }
        /// <summary>
        /// The button number is ignored, so any button reads as the one finger; Unity tracks each
        /// button apart.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return down; }
        public static bool GetMouseButtonUp(int button) { return up; }
        /// <summary>
        /// An axis other than Mouse X or Mouse Y reads 0 here, where Unity throws for an axis that
        /// is not set up.
        /// </summary>
        public static float GetAxisRaw(string axis) { return axis == "Mouse X" ? axisX : axis == "Mouse Y" ? axisY : 0; }
        internal static void EndFrame() { down = up = false; axisX = axisY = 0; }
        internal static void Clear() { EndFrame(); mousePosition = Vector3.zero; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Resources
    {
        /// <summary>Text assets come from Resources/&lt;path&gt;.txt in the build output; there are no sprites.</summary>
        public static Object Load(string path, Type type)
        {
            string file = Path.Combine(Application.dataPath, "Resources", path + ".txt");
            if (type != typeof(TextAsset) || !File.Exists(file)) return null;
            return new TextAsset { name = path, bytes = File.ReadAllBytes(file) };
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string loadedFrom;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }
        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    values = File.Exists(loadedFrom)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(loadedFrom))
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }
        static void Set(string key, string value)
        {
            Values[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            // Writes the file on every set, where Unity writes to disk on Save or quit.
            File.WriteAllText(loadedFrom, JsonSerializer.Serialize(values));
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            // A value saved with SetString that parses as a number is returned here; Unity keeps
            // ints and strings apart and gives the default.
            return Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue;
        }
        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static string GetString(string key) { return Values.TryGetValue(key, out string v) ? v : string.Empty; }
        public static void SetString(string key, string value) { Set(key, value); }
    }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(CultureInfo.InvariantCulture)); }
    }

    /// <summary>Posts the form for real. The standard http_proxy setting, read at each request,
    /// points it at a server that answers for the scripts' host.</summary>
    public class WWW
    {
        readonly System.Threading.Tasks.Task task;
        public string text = string.Empty;
        public string error;

        public WWW(string url, WWWForm form)
        {
            string proxy = Environment.GetEnvironmentVariable("http_proxy");
            HttpClientHandler handler = new HttpClientHandler { UseProxy = !string.IsNullOrEmpty(proxy) };
            if (handler.UseProxy) handler.Proxy = new WebProxy(proxy);
            HttpClient client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) };
            task = System.Threading.Tasks.Task.Run(async () =>
            {
                try
                {
                    HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                    text = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
                catch (Exception e) { error = e.Message; }
                finally { client.Dispose(); }
            });
        }
        internal void Wait() { task.Wait(); }
    }

    /// <summary>Stand-in for the Google Play games sign-in and leaderboard behind Social.</summary>
    public static class Social
    {
        class LocalUser : SocialPlatforms.ILocalUser
        {
            public void Authenticate(Action<bool> callback) { callback(true); }
        }
        public static readonly List<KeyValuePair<string, long>> reportedScores = new List<KeyValuePair<string, long>>();
        public static SocialPlatforms.ILocalUser localUser { get; } = new LocalUser();
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            reportedScores.Add(new KeyValuePair<string, long>(board, score));
            callback(true);
        }
        public static void ShowLeaderboardUI()
        {
            StringBuilder sb = new StringBuilder("Leaderboard:");
            foreach (KeyValuePair<string, long> s in reportedScores) sb.Append(" " + s.Key + "=" + s.Value);
            Console.WriteLine(sb);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    /// <summary>PackMenu only names this namespace.</summary>
    public class GameCenterPlatform { }
}
