/*
 * Wraps the Facebook SDK for sign-in, publish permission and photo posting, and reports outcomes
 * as events. The constructor either activates the app or starts SDK initialisation, whose callback
 * activates it. Login and CallFacebookLoginForPublish pass SDK callbacks to private result
 * handlers. Those handlers turn each result into an event raised through a protected virtual On*
 * method, which a subclass can override. The state properties keep no cache: each read goes back
 * to AccessToken.CurrentAccessToken.
 */
using System;

using System.Collections.Generic;

using System.Linq;

using Facebook.Unity;

using Planet.Tools;

using UnityEngine;



namespace Planet.Service.Facebook

{

    /// <summary>
    /// Sign-in through the Facebook SDK. The SDK answers on the main thread in a later frame; a
    /// login that ends cancelled, with an error or without a token raises FacebookLoginFailed.
    /// InviteFriends and FBFeed do nothing, and FeedShare always reports failure.
    /// </summary>
    public class FacebookService : IFacebookService

    {

        /// <summary>
        /// Requested by CallFacebookLoginForPublish and looked up in the token's permission list by
        /// IsPublishPermissionsGranted.
        /// </summary>
        private const string PublishPermission = "publish_actions";

        /// <summary>
        /// The permissions Login asks for when no session exists yet.
        /// </summary>
        private static readonly string[] ReadPermissions = { "public_profile", "email", "user_friends" };



        public event Action<bool> PublishPermissionGranted;



        public event Action<bool> FeedShared;



        public event Action FacebookAlreadyLogin;



        public event Action FacebookLoginFailed;



        public event Action FacebookLoginSucceeded;



        public bool IsLoggedIn

        {

            get

            {

                // Token and UserId dereference CurrentAccessToken only after this returns true, so
                // the null check here is what guards them.
                return FB.IsLoggedIn && AccessToken.CurrentAccessToken != null;

            }

        }



        public IEnumerable<string> Permissions

        {

            get

            {

                var token = AccessToken.CurrentAccessToken;

                // Builds a new list on every read and never returns null: with no token or no
                // permission list it is empty. Callers may change it without touching the token.
                return token != null && token.Permissions != null ? new List<string>(token.Permissions) : new List<string>();

            }

        }



        public bool IsPublishPermissionsGranted

        {

            // An exact, case-sensitive string match against the current token's permissions.
            get { return IsLoggedIn && Permissions.Contains(PublishPermission); }

        }



        public string Token

        {

            // Gives an empty string, not null, when not logged in.
            get { return IsLoggedIn ? AccessToken.CurrentAccessToken.TokenString : string.Empty; }

        }



        public string UserId
        {
            get { return IsLoggedIn ? AccessToken.CurrentAccessToken.UserId : string.Empty; }
        }


        public FacebookService()
        {
            // If the SDK is not yet initialised, activation happens later in OnInitComplete once
            // FB.Init finishes.
            if (FB.IsInitialized)
            {
                FB.ActivateApp();
            }
            else
            {
                FB.Init(OnInitComplete, OnHideUnity);
            }
        }

        /// <summary>
        /// The game stands still while an SDK dialog covers it.
        /// </summary>
        private void OnHideUnity(bool isunityshown)
        {
            Time.timeScale = isunityshown ? 1f : 0f;
        }

        private void OnInitComplete()
        {
            if (FB.IsInitialized)
            {
                FB.ActivateApp();
            }
            else
            {
                // Only a warning is logged; no event is raised, so callers learn of the failure
                // only when a later SDK call fails.
                SLogger.LogWarning(SLogger.LogComponents.Network, "Facebook SDK failed to initialize");
            }
        }

        /// <summary>
        /// Asks for the publish permission; PublishPermissionGranted tells whether it was given.
        /// </summary>
        public void CallFacebookLoginForPublish()
        {
            // The SDK may show a dialog; the answer arrives later in OnPublishLoginResult.
            FB.LogInWithPublishPermissions(new[] { PublishPermission }, OnPublishLoginResult);
        }



        public void FeedShare(Uri link, string linkName, Uri picture)
        {
            // Raises FeedShared(false) synchronously, before this method returns, so handlers run
            // inside the caller's stack.
            OnFeedShared(false);
        }



        public void InviteFriends()
        {
        }



        /// <summary>
        /// Raises FacebookAlreadyLogin at once when signed in; otherwise starts the SDK login,
        /// whose result raises FacebookLoginSucceeded or FacebookLoginFailed.
        /// </summary>
        public void Login()

        {

            // Uses the combined check, so a session whose token is missing goes through a fresh
            // SDK login.
            if (IsLoggedIn)

            {

                OnFacebookAlreadyLogin();

                return;

            }

            FB.LogInWithReadPermissions(ReadPermissions, OnLoginResult);

        }



        public void Logout()

        {

            // Checks only the SDK flag, not the token, and raises no event.
            if (FB.IsLoggedIn)

            {

                FB.LogOut();

            }

        }



        /// <summary>
        /// Posts the message to the user's photos; the outcome is only logged. The texture is not
        /// attached: the engine gives no PNG encoding or binary form here.
        /// </summary>
        public void PostScreenshotToFacebook(Texture2D texture, string message)

        {

            // A null message is sent as an empty string.
            var formData = new Dictionary<string, string> { { "message", message ?? string.Empty } };

            // A Graph POST to the user's photos edge; the reply goes to OnScreenshotPosted.
            FB.API("me/photos", HttpMethod.POST, OnScreenshotPosted, formData);

        }



        public void ResetSubscriptions()

        {

            // Clears only the three login events; PublishPermissionGranted and FeedShared keep
            // their subscribers.
            FacebookLoginFailed = null;

            FacebookLoginSucceeded = null;

            FacebookAlreadyLogin = null;

        }



        public void FBFeed()

        {
        }

        private void OnLoginResult(ILoginResult result)
        {
            // Null is checked first so the later member reads are safe. A cancelled login, an
            // error text or a missing token each counts as failure.
            if (result == null || result.Cancelled || !string.IsNullOrEmpty(result.Error) || result.AccessToken == null)
            {
                // The reason is picked in the same order as the checks: no result, then cancelled,
                // then the error text.
                SLogger.Log(SLogger.LogComponents.Network, "Facebook login failed: " + (result == null ? "no result" : result.Cancelled ? "cancelled" : result.Error ?? "no token"));
                OnFacebookLoginFailed();
                return;
            }
            OnFacebookLoginSucceeded();
        }

        private void OnPublishLoginResult(ILoginResult result)
        {
            // Granted only if the login was neither cancelled nor in error and the current token
            // now lists the publish permission. A denied permission therefore reports false even
            // after a successful login.
            OnPublishPermissionGranted(result != null && !result.Cancelled && string.IsNullOrEmpty(result.Error) && IsPublishPermissionsGranted);
        }

        private void OnScreenshotPosted(IGraphResult result)
        {
            // Success is not reported anywhere; only a failure is logged.
            if (result == null || result.Cancelled || !string.IsNullOrEmpty(result.Error))
            {
                SLogger.LogWarning(SLogger.LogComponents.Network, "Facebook screenshot post failed: " + (result == null ? "no result" : result.Cancelled ? "cancelled" : result.Error));
            }
        }

        protected virtual void OnFacebookLoginSucceeded()
        {
            // Copying the delegate first means an unsubscribe between the null test and the call
            // cannot leave a null delegate to invoke.
            var handler = FacebookLoginSucceeded;

            if (handler != null) handler();
        }

        protected virtual void OnFacebookLoginFailed()
        {
            var handler = FacebookLoginFailed;

            if (handler != null) handler();
        }

        protected virtual void OnFacebookAlreadyLogin()
        {
            var handler = FacebookAlreadyLogin;

            if (handler != null) handler();
        }

        protected virtual void OnPublishPermissionGranted(bool granted)
        {
            var handler = PublishPermissionGranted;

            if (handler != null) handler(granted);
        }

        protected virtual void OnFeedShared(bool result)
        {
            var handler = FeedShared;

            if (handler != null) handler(result);
        }
    }
}
