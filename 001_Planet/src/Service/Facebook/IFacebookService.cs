/*
 * Declares Facebook sign-in, publish permission, feed sharing, friend invites and screenshot
 * posting, with outcomes reported through events rather than return values; IsLoggedIn,
 * Permissions, Token and UserId describe the current session, and ResetSubscriptions clears
 * listeners between uses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Planet.Service.Facebook
{
    /// <summary>
    /// Sign-in and sharing through Facebook.
    /// </summary>
    public interface IFacebookService
    {
        event Action<bool> PublishPermissionGranted;

        event Action<bool> FeedShared;

        event Action FacebookAlreadyLogin;

        event Action FacebookLoginFailed;

        event Action FacebookLoginSucceeded;

        bool IsLoggedIn { get; }

        IEnumerable<string> Permissions { get; }

        bool IsPublishPermissionsGranted { get; }

        string Token { get; }

        string UserId { get; }

        void CallFacebookLoginForPublish();

        void FeedShare(Uri link, string linkName, Uri picture);

        void InviteFriends();

        void Login();

        void Logout();

        void PostScreenshotToFacebook(Texture2D texture, string message);

        /// <summary>
        /// Drops the subscribers of the three login events.
        /// </summary>
        void ResetSubscriptions();

        void FBFeed();
    }
}
