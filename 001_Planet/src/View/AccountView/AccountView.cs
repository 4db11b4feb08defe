/*
 * Sign-in screen view built from the Account prefab under the main menu. The constructor routes
 * both button clicks into one ButtonClicked event tagged with the button type, and anchors the
 * widget to the UI root. The bonus amount is stored so each localization refresh can rebuild the
 * caption together with the translated texts.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.LangResources;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.AccountView
{
    /// <summary>
    /// The sign-in screen over the main menu background: a guest button, a Facebook button with
    /// the connect bonus on it, and a title.
    /// </summary>
    public class AccountView : InteractableView, IAccountView
    {
        [Specify]
        private UIWidget _widget;
        [Specify("Facebook")]
        private UIButtonAdv _facebookButton;
        [Specify("Facebook/Bonus")]
        private UILabel _facebookBonus;
        [Specify("Guest")]
        private UIButtonAdv _guestButton;
        [Specify("Title/Label")]
        private UILabel _title;

        /// <summary>
        /// Kept so a later language change can rebuild the caption; zero or a negative amount shows
        /// no caption.
        /// </summary>
        private long _bonusCoinsAmount;

        public AccountView([Resource("Prefabs/View/MainMenu/Account", ScenePath = "UI Root/MainMenu")] TestableGameObject obj,
            IUIRootInheritor rootInheritor)
            : base(obj)
        {
            _guestButton.Clicked += () => OnButtonClicked(AccountButtonType.Guest);
            _facebookButton.Clicked += () => OnButtonClicked(AccountButtonType.Facebook);
            _widget.SetAnchor(rootInheritor.Transform);
        }

        public event Action<AccountButtonType> ButtonClicked;

        public void SetBonusCoinsAmount(long amount)
        {
            _bonusCoinsAmount = amount;
            UpdateBonusLabel();
        }

        public override IList<IReleasable> Release()
        {
            // Clears the subscribers before the base release, so a later click reaches nobody.
            ButtonClicked = null;
            return base.Release();
        }

        protected override void UpdateLocalization()
        {
            _title.text = LangTable.Get("SignIn", "Account");
            _guestButton.Text = LangTable.Get("PlayAsGuest", "Account");
            _facebookButton.Text = LangTable.Get("SignInWithFacebook", "Account");
            // The caption is rebuilt here as well; with an amount of 500 it reads "+500".
            UpdateBonusLabel();
        }

        private void OnButtonClicked(AccountButtonType buttonType)
        {
            // Copied to a local so that a handler removed between the check and the call cannot
            // leave a null to invoke.
            var handler = ButtonClicked;
            if (handler != null)
            {
                handler(buttonType);
            }
        }

        private void UpdateBonusLabel()
        {
            // No bonus, no caption.
            _facebookBonus.text = _bonusCoinsAmount > 0 ? string.Format("+{0}", _bonusCoinsAmount) : string.Empty;
        }
    }
}
