// Stand-in for the Facebook SDK (Facebook.Unity): the calls the client's FacebookService makes; nobody is ever signed in, every login ends cancelled and every Graph call fails as not logged in.
using System;
using System.Collections.Generic;
using Sdks;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod
    {
        GET,
        POST,
        DELETE
    }

    /// <summary>What every SDK callback receives.</summary>
    public interface IResult
    {
        string Error { get; }

        bool Cancelled { get; }

        string RawResult { get; }
    }

    /// <summary>The end of a login; <see cref="AccessToken"/> is null unless someone signed in.</summary>
    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    /// <summary>The end of a Graph API call.</summary>
    public interface IGraphResult : IResult
    {
    }

    /// <summary>
    /// The signed-in user's token. There is never one here: <see cref="CurrentAccessToken"/> is
    /// always null.
    /// </summary>
    public class AccessToken
    {
        public static AccessToken CurrentAccessToken
        {
            get { return null; }
        }

        public string TokenString { get; private set; }

        public string UserId { get; private set; }

        public IEnumerable<string> Permissions { get; private set; }
    }

    /// <summary>
    /// The SDK's entry point. Init succeeds; a login shows nothing and ends, in the next host
    /// frame, cancelled with no token; LogOut has nothing to sign out of; an API call ends, in
    /// the next host frame, with a "not logged in" error. Each call is written to the console.
    /// </summary>
    public static class FB
    {
        private const string NotLoggedIn = "not logged in: there is no Facebook sign-in in this build";

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn
        {
            get { return false; }
        }

        /// <summary>Marks the SDK initialized; <paramref name="onInitComplete"/> follows in the next host frame.</summary>
        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            IsInitialized = true;
            Log("Init");
            if (onInitComplete != null)
            {
                SdkFrames.NextFrame(() => onInitComplete());
            }
        }

        public static void ActivateApp()
        {
            Log("ActivateApp");
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            Log("LogInWithReadPermissions: cancelled");
            EndCancelled(callback);
        }

        public static void LogInWithPublishPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            Log("LogInWithPublishPermissions: cancelled");
            EndCancelled(callback);
        }

        /// <summary>Nobody is signed in, so nothing changes.</summary>
        public static void LogOut()
        {
            Log("LogOut");
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
        {
            Log("API " + method + " " + query + ": " + NotLoggedIn);
            if (callback != null)
            {
                SdkFrames.NextFrame(() => callback(new Result(NotLoggedIn, false)));
            }
        }

        private static void EndCancelled(FacebookDelegate<ILoginResult> callback)
        {
            if (callback != null)
            {
                SdkFrames.NextFrame(() => callback(new Result(null, true)));
            }
        }

        private static void Log(string message)
        {
            Debug.Log("[Facebook] " + message);
        }

        private sealed class Result : ILoginResult, IGraphResult
        {
            public Result(string error, bool cancelled)
            {
                Error = error;
                Cancelled = cancelled;
                RawResult = cancelled ? "{\"cancelled\":true}" : "{\"error\":\"" + error + "\"}";
            }

            public string Error { get; private set; }

            public bool Cancelled { get; private set; }

            public string RawResult { get; private set; }

            public AccessToken AccessToken
            {
                get { return null; }
            }
        }
    }
}
