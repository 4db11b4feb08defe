using System;

using System.Collections.Generic;

using UnityEngine;



namespace Planet.Service.Facebook

{

    /// <summary>
    /// Every member is inert: properties report logged out with empty values, and only FeedShare
    /// raises an event, always with false.
    /// </summary>
    public class FacebookService : IFacebookService

    {

        public event Action<bool> PublishPermissionGranted;



        public event Action<bool> FeedShared;



        public event Action FacebookAlreadyLogin;



        public event Action FacebookLoginFailed;



        public event Action FacebookLoginSucceeded;



        public bool IsLoggedIn

        {

            get

            {

                return false;

            }

        }



        public IEnumerable<string> Permissions

        {

            get

            {

                return new List<string>();

            }

        }



        public bool IsPublishPermissionsGranted

        {

            get { return false; }

        }



        public string Token

        {

            get { return string.Empty; }

        }



        public string UserId
        {
            get { return string.Empty; }
        }


        public FacebookService()
        {
        }

        private void OnHideUnity(bool isunityshown)
        {
        }

        private void OnInitComplete()
        {
        }

        public void CallFacebookLoginForPublish()
        {
        }



        /// <summary>
        /// Arguments are ignored; subscribers of FeedShared are told the share failed,
        /// synchronously inside this call.
        /// </summary>
        public void FeedShare(Uri link, string linkName, Uri picture)
        {
            OnFeedShared(false);
        }



        public void InviteFriends()
        {
        }



        public void Login()

        {

        }



        public void Logout()

        {

        }



        public void PostScreenshotToFacebook(Texture2D texture, string message)

        {

        }



        /// <summary>
        /// Clears only the three login events; PublishPermissionGranted and FeedShared keep their
        /// subscribers.
        /// </summary>
        public void ResetSubscriptions()

        {

            FacebookLoginFailed = null;

            FacebookLoginSucceeded = null;

            FacebookAlreadyLogin = null;

        }



        public void FBFeed()

        {
        }

        /// <summary>
        /// Copying the delegate to a local means a concurrent unsubscribe between the null check
        /// and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnFeedShared(bool result)
        {
            var handler = FeedShared;

            if (handler != null) handler(result);
        }
    }
}
