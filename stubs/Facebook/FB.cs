// Stand-in for the Facebook SDK (Facebook.Unity), a sign-in service: the log-in, graph and invite
// calls SharedCls makes. The signed-in user's id and name come from the settings FB_USER_ID and
// FB_USER_NAME, the picture is blank, and invites go to the recipients the caller names (with none
// named, the SDK's friend picker would ask: here the setting FB_INVITE_TO, ids split by commas). See README.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;
    public enum HttpMethod { GET, POST, DELETE }

    public interface IResult { IDictionary<string, object> ResultDictionary { get; } }
    public interface ILoginResult : IResult { AccessToken AccessToken { get; } }
    public interface IGraphResult : IResult { Texture2D Texture { get; } }
    public interface IAppRequestResult : IResult { IEnumerable<string> To { get; } }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }
        public string UserId { get; internal set; }
    }

    class Result : ILoginResult, IGraphResult, IAppRequestResult
    {
        public IDictionary<string, object> ResultDictionary { get; set; } = new Dictionary<string, object>();
        public AccessToken AccessToken { get; set; }
        public Texture2D Texture { get; set; }
        public IEnumerable<string> To { get; set; }
    }

    public static class FB
    {
        static string Setting(string name, string fallback) { return Environment.GetEnvironmentVariable(name) ?? fallback; }

        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            AccessToken.CurrentAccessToken = new AccessToken { UserId = Setting("FB_USER_ID", "100000000000001") };
            callback(new Result { AccessToken = AccessToken.CurrentAccessToken });
        }

        /// <summary>"me?fields=..." answers the user's id and name; a "picture" query a blank picture.</summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            Result result = new Result();
            if (query.Contains("picture")) result.Texture = new Texture2D(200, 200);
            else
            {
                result.ResultDictionary["id"] = AccessToken.CurrentAccessToken.UserId;
                result.ResultDictionary["name"] = Setting("FB_USER_NAME", "Player");
            }
            callback(result);
        }

        public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null,
            IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "",
            FacebookDelegate<IAppRequestResult> callback = null)
        {
            List<string> sent = new List<string>(to ?? new string[0]);
            if (sent.Count == 0) sent.AddRange(Setting("FB_INVITE_TO", string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries));
            Debug.Log("Facebook invite sent to " + sent.Count + ": " + message);
            if (callback != null) callback(new Result { To = sent });
        }
    }
}
