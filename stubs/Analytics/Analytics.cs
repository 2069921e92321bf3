// Stand-in for the analytics SDKs (GoogleAnalyticsV4, Analytics.Flurry, Firebase.Analytics):
// each call writes one log line with its arguments; nothing is sent. See README.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
    public void StartSession() { Debug.Log("GoogleAnalytics StartSession"); }
    public void LogScreen(string title) { Debug.Log("GoogleAnalytics LogScreen " + title); }
    public void LogEvent(string category, string action, string label, long value)
    {
        Debug.Log("GoogleAnalytics LogEvent " + category + " " + action + " " + label + " " + value);
    }
}

namespace Analytics
{
    public class MonoSingleton<T> where T : new()
    {
        public static T Instance { get; } = new T();
    }

    public class Flurry : MonoSingleton<Flurry>
    {
        public void StartSession(string iosKey, string androidKey) { Debug.Log("Flurry StartSession"); }
        public void LogUserID(string userId) { Debug.Log("Flurry LogUserID " + userId); }
        public void LogEvent(string eventName) { Debug.Log("Flurry LogEvent " + eventName); }
        public void LogEvent(string eventName, Dictionary<string, string> parameters)
        {
            Debug.Log("Flurry LogEvent " + eventName + " " + string.Join(",", parameters));
        }
    }

    public static class FlurryAndroid
    {
        public static void SetLogEnabled(bool enabled) { Debug.Log("FlurryAndroid SetLogEnabled " + enabled); }
    }
}

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name, string parameterName, string parameterValue) { Debug.Log("Firebase LogEvent " + name + " " + parameterName + " " + parameterValue); }
        public static void LogEvent(string name, string parameterName, long parameterValue) { Debug.Log("Firebase LogEvent " + name + " " + parameterName + " " + parameterValue); }
    }
}
