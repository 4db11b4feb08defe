/*
 * Builds a table from each help type to its button, wires every button to raise ButtonClicked with
 * its type, and lets Initialize switch the link buttons on or off by flag. The controller calls
 * Initialize with the types it offers. UpdateLocalization fills the title, and each button's text
 * comes from the OnlineHelp section, keyed by the enum name. Only the buttons widget moves for a
 * banner, on whichever side the banner is.
 */
using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums.LangResources;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.MainMenu.OnlineHelpView
{
    /// <summary>
    /// The help screen: a button for each help link the controller offers (the others are
    /// hidden) and the report-a-problem button; each click raises ButtonClicked with its type.
    /// The back button goes the way of Escape.
    /// </summary>
    internal class OnlineHelpView : OffsettableView, IOnlineHelpView
    {
        private const string TextSection = "OnlineHelp";

        [Specify]
        private UIWidget _widget;
        [Specify("BackButton")]
        private UIButtonAdv _backButton;
        [Specify("Title/Label")]
        private UILabel _title;
        [Specify("Buttons")]
        private UIWidget _buttonsWidget;
        [Specify("Buttons/Wiki")]
        private UIButtonAdv _wikiButton;
        [Specify("Buttons/Forum")]
        private UIButtonAdv _forumButton;
        [Specify("Buttons/Videos")]
        private UIButtonAdv _videosButton;
        [Specify("Buttons/WebSite")]
        private UIButtonAdv _webSiteButton;
        [Specify("Buttons/Updates")]
        private UIButtonAdv _updatesButton;
        [Specify("Buttons/Facebook")]
        private UIButtonAdv _facebookButton;
        [Specify("Buttons/Twitter")]
        private UIButtonAdv _twitterButton;
        [Specify("Buttons/Support")]
        private UIButtonAdv _supportButton;
        [Specify("Buttons/Everyplay")]
        private UIButtonAdv _everyplayButton;
        [Specify("Buttons/ReportProblem")]
        private UIButtonAdv _reportProblemButton;

        /// <summary>
        /// One entry per help type that has a button. The click wiring, Initialize and
        /// UpdateLocalization all walk this table, so a button added here is wired, shown or
        /// hidden, and labelled with no other change to those methods.
        /// </summary>
        private readonly Dictionary<HelpType, UIButtonAdv> _buttons;

        public OnlineHelpView([Resource("Prefabs/View/MainMenu/OnlineHelp", ScenePath = "UI Root/MainMenu")] TestableGameObject obj,
            IUIRootInheritor rootInheritor)
            : base(obj)
        {
            // Built in the constructor body because it reads the Specify fields, which already
            // hold their buttons when this body runs.
            _buttons = new Dictionary<HelpType, UIButtonAdv>
            {
                { HelpType.Wiki, _wikiButton },
                { HelpType.Forum, _forumButton },
                { HelpType.Videos, _videosButton },
                { HelpType.WebSite, _webSiteButton },
                { HelpType.Updates, _updatesButton },
                { HelpType.Facebook, _facebookButton },
                { HelpType.Twitter, _twitterButton },
                { HelpType.Support, _supportButton },
                { HelpType.Everyplay, _everyplayButton },
                { HelpType.ReportProblem, _reportProblemButton }
            };
            foreach (var button in _buttons)
            {
                // Each handler keeps its own copy of the type.
                var helpType = button.Key;
                button.Value.Clicked += () => OnButtonClicked(helpType);
            }

            _backButton.Clicked += OnEscapePressed;
            _widget.SetAnchor(rootInheritor.Transform);
        }

        public event Action<HelpType> ButtonClicked;

        /// <summary>
        /// Shows the link buttons named in <paramref name="type"/>; the report-a-problem button,
        /// which has no link, is always shown.
        /// </summary>
        public void Initialize(HelpType type, int buttonsActionsCount)
        {
            foreach (var button in _buttons)
            {
                // A button is shown when all of its bits are set in type. For example, with type
                // Wiki | Forum, the Forum button gives (Wiki | Forum) & Forum == Forum, so it
                // shows. A button whose bits are not all in type is hidden.
                button.Value.Enabled = button.Key == HelpType.ReportProblem || (type & button.Key) == button.Key;
            }
        }

        public override IList<IReleasable> Release()
        {
            // Drops every subscriber before the base release, so a released view calls no handler.
            ButtonClicked = null;
            return base.Release();
        }

        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            // Returns the same widget for every side. OffsettableView keeps one list per side, so
            // each side records its own anchor.
            return new List<OriginalAnchor> { new OriginalAnchor(_buttonsWidget, false) };
        }

        protected override void UpdateLocalization()
        {
            _title.text = LangTable.Get("Help", TextSection);
            foreach (var button in _buttons)
            {
                // The text key is the help type's enum name, so renaming a member needs a matching
                // entry in the OnlineHelp section.
                button.Value.Text = LangTable.Get(button.Key.ToString(), TextSection);
            }
        }

        private void OnButtonClicked(HelpType type)
        {
            if (ButtonClicked != null)
            {
                ButtonClicked(type);
            }
        }
    }
}
