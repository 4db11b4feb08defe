/*
 * Maps every option widget to an OptionsItemType key and an OptionsGroupType, pushes the option
 * values onto the widgets, and turns what the user does on them back into events carrying that
 * key. The constructor registers each widget in the two lookup tables and wires its click or
 * change handler to one of the three raise methods. Initialize then filters which items exist with
 * a flag mask, and InitializeOptionsItem writes the values while the _settingValues guard keeps
 * the sliders from reporting them back. SelectGroup keeps one group visible and is reused by
 * HighlightItem, ShowGroupButtons and SetChunkRentGroupState. The highlighted item is cleared on
 * Close.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Enums.LangResources;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Service.Options;
using Planet.Service.Skin;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.MainMenu.Options.OptionsItem;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Shared.Options
{
    /// <summary>
    /// The settings screen: the items sit in groups (profile, graphics and sound, controls, rented
    /// chunks, texture pack, parental control) chosen with the group buttons. Switches and buttons
    /// raise ClickableOptionsItemClicked, the sliders SliderOptionsItemChanged with their 0..1
    /// position and the sliders over named values NamedValuesSliderOptionsItemChanged with the
    /// chosen value's index. The values shown are read from the options service on each
    /// InitializeOptionsItem; setting them raises no event.
    /// </summary>
    internal class OptionsView : InteractableView, IOptionsView
    {
        /// <summary>
        /// Section of the language table that holds the item and group button names; the key within
        /// it is the enum member's name.
        /// </summary>
        private const string TextSection = "Options";
        /// <summary>
        /// Sprite names a StateOptionsItem receives from SetState to show a checked or unchecked
        /// box.
        /// </summary>
        private const string StateOnSprite = "checkbox_on";
        private const string StateOffSprite = "checkbox_off";
        /// <summary>
        /// Step count of the brightness slider, which starts at 0.
        /// </summary>
        private const int DarkAreaBrightnessSteps = 11;

        [Specify]
        private UIWidget _widget;
        [Specify("Background")]
        private UISprite _background;
        [Specify("BackButton")]
        private UIButtonAdv _backButton;
        [Specify("Title/Label")]
        private UILabel _title;

        /// <summary>
        /// Parent of all group buttons; hiding it leaves only the selected group's items on screen.
        /// </summary>
        [Specify("GroupButtons")]
        private GameObject _groupButtonsObject;
        [Specify("GroupButtons/Profile")]
        private UIButtonAdv _profileGroupButton;
        [Specify("GroupButtons/GraphicsAndSound")]
        private UIButtonAdv _graphicsAndSoundGroupButton;
        [Specify("GroupButtons/Controls")]
        private UIButtonAdv _controlsGroupButton;
        [Specify("GroupButtons/RentChunk")]
        private UIButtonAdv _rentChunkGroupButton;
        [Specify("GroupButtons/TexturePack")]
        private UIButtonAdv _texturePackGroupButton;
        [Specify("GroupButtons/ParentalControl")]
        private UIButtonAdv _parentalControlGroupButton;

        /// <summary>
        /// Containers of the items; exactly one of them is active at a time after SelectGroup.
        /// </summary>
        [Specify("Groups/Profile")]
        private GameObject _profileGroup;
        [Specify("Groups/GraphicsAndSound")]
        private GameObject _graphicsAndSoundGroup;
        [Specify("Groups/Controls")]
        private GameObject _controlsGroup;
        [Specify("Groups/RentChunk")]
        private GameObject _rentChunkGroup;
        [Specify("Groups/TexturePack")]
        private GameObject _texturePackGroup;
        [Specify("Groups/ParentalControl")]
        private GameObject _parentalControlGroup;

        [Specify("Groups/Profile/Nickname")]
        private ValueOptionsItem _nickname;
        [Specify("Groups/Profile/Skin")]
        private SkinOptionsItem _skin;

        [Specify("Groups/GraphicsAndSound/EnableSound")]
        private StateOptionsItem _enableSound;
        [Specify("Groups/GraphicsAndSound/DisableNight")]
        private StateOptionsItem _disableNight;
        [Specify("Groups/GraphicsAndSound/EnableClouds")]
        private StateOptionsItem _enableClouds;
        [Specify("Groups/GraphicsAndSound/EnableFPS")]
        private StateOptionsItem _enableFPS;
        [Specify("Groups/GraphicsAndSound/AverageFPSInterval")]
        private ValueOptionsItem _averageFPSInterval;
        [Specify("Groups/GraphicsAndSound/FancyGraphics")]
        private StateOptionsItem _fancyGraphics;
        [Specify("Groups/GraphicsAndSound/ViewDistance")]
        private SliderOptionsItem _viewDistance;
        [Specify("Groups/GraphicsAndSound/DarkAreaBrightness")]
        private SliderOptionsItem _darkAreaBrightness;
        [Specify("Groups/GraphicsAndSound/FieldOfView")]
        private SliderOptionsItem _fieldOfView;
        [Specify("Groups/GraphicsAndSound/EnableThirdPersonCamera")]
        private StateOptionsItem _enableThirdPersonCamera;
        [Specify("Groups/GraphicsAndSound/ThirdPersonCameraDistance")]
        private NamedValuesSliderOptionsItem<int> _thirdPersonCameraDistance;

        [Specify("Groups/Controls/InvertYAxis")]
        private StateOptionsItem _invertYAxis;
        [Specify("Groups/Controls/EnableAutoJump")]
        private StateOptionsItem _enableAutoJump;
        [Specify("Groups/Controls/SplitControls")]
        private StateOptionsItem _splitControls;
        [Specify("Groups/Controls/HorizontalMovementMode")]
        private StateOptionsItem _horizontalMovementMode;
        [Specify("Groups/Controls/HideMovePad")]
        private StateOptionsItem _hideMovePad;
        [Specify("Groups/Controls/EnableTutorial")]
        private StateOptionsItem _enableTutorial;
        [Specify("Groups/Controls/EnableNotifications")]
        private StateOptionsItem _enableNotifications;
        [Specify("Groups/Controls/RestoreDefaults")]
        private ClickableOptionsItem _restoreDefaults;

        [Specify("Groups/RentChunk/ShowClosestAvailableChunkAlert")]
        private StateOptionsItem _showClosestAvailableChunkAlert;
        [Specify("Groups/RentChunk/EnableAutoHighlightMyChunks")]
        private StateOptionsItem _enableAutoHighlightMyChunks;
        [Specify("Groups/RentChunk/HighlightRentedChunks")]
        private NamedValuesSliderOptionsItem<int> _highlightRentedChunks;

        [Specify("Groups/TexturePack/DefaultTexture")]
        private SelectableOptionsItem _defaultTexture;
        [Specify("Groups/TexturePack/MedievalTexture")]
        private SelectableOptionsItem _medievalTexture;
        [Specify("Groups/TexturePack/ModernTexture")]
        private SelectableOptionsItem _modernTexture;
        [Specify("Groups/TexturePack/TechnologyTexture")]
        private SelectableOptionsItem _technologyTexture;
        [Specify("Groups/TexturePack/TronTexture")]
        private SelectableOptionsItem _tronTexture;

        [Specify("Groups/ParentalControl/ParentalControl")]
        private StateOptionsItem _parentalControl;
        [Specify("Groups/ParentalControl/Email")]
        private ValueOptionsItem _email;
        [Specify("Groups/ParentalControl/Password")]
        private ClickableOptionsItem _password;
        [Specify("Groups/ParentalControl/EnableChat")]
        private StateOptionsItem _enableChat;

        private readonly IOptionsService _optionsService;
        private readonly ISkinService _skinService;

        /// <summary>
        /// Filled by Add only, which uses Dictionary.Add, so registering the same OptionsItemType
        /// twice throws in the constructor.
        /// </summary>
        private readonly Dictionary<OptionsItemType, OptionsItem> _items = new Dictionary<OptionsItemType, OptionsItem>();
        /// <summary>
        /// Kept in step with _items by Add, so every key of _items also has a group here and
        /// HighlightItem can index it directly.
        /// </summary>
        private readonly Dictionary<OptionsItemType, OptionsGroupType> _itemGroups = new Dictionary<OptionsItemType, OptionsGroupType>();
        /// <summary>
        /// Built once in the constructor and never changed; both tables have the same six keys.
        /// </summary>
        private readonly Dictionary<OptionsGroupType, GameObject> _groups;
        private readonly Dictionary<OptionsGroupType, UIButtonAdv> _groupButtons;

        /// <summary>
        /// Flag mask of the item types that Initialize left visible; All until Initialize is
        /// called.
        /// </summary>
        private OptionsItemType _builtItems = OptionsItemType.All;
        /// <summary>
        /// Remembered across HideGroupButtons and ShowGroupButtons, so showing the buttons again
        /// returns to the same group.
        /// </summary>
        private OptionsGroupType _selectedGroup = OptionsGroupType.Profile;
        private OptionsItem _highlightedItem;
        /// <summary>
        /// False after SetChunkRentGroupState(false); SelectGroup then redirects any request for
        /// the rented chunks group to the profile.
        /// </summary>
        private bool _chunkRentGroupEnabled = true;
        /// <summary>
        /// Outside setting, combined with the in-game flag each time InitializeOptionsItem runs.
        /// </summary>
        private bool _tutorialEnabledState = true;
        /// <summary>
        /// True only while InitializeOptionsItem writes values; the slider raise methods drop
        /// changes seen during that time.
        /// </summary>
        private bool _settingValues;

        public OptionsView([Resource("Prefabs/View/Shared/Options", ScenePath = "UI Root/Shared")] TestableGameObject obj,
            IUIRootInheritor rootInheritor, IOptionsService optionsService, ISkinService skinService)
            : base(obj)
        {
            _optionsService = optionsService;
            _skinService = skinService;

            _groups = new Dictionary<OptionsGroupType, GameObject>
            {
                { OptionsGroupType.Profile, _profileGroup },
                { OptionsGroupType.GraphicsAndSound, _graphicsAndSoundGroup },
                { OptionsGroupType.Controls, _controlsGroup },
                { OptionsGroupType.RentChunk, _rentChunkGroup },
                { OptionsGroupType.TexturePack, _texturePackGroup },
                { OptionsGroupType.ParentalControl, _parentalControlGroup }
            };
            _groupButtons = new Dictionary<OptionsGroupType, UIButtonAdv>
            {
                { OptionsGroupType.Profile, _profileGroupButton },
                { OptionsGroupType.GraphicsAndSound, _graphicsAndSoundGroupButton },
                { OptionsGroupType.Controls, _controlsGroupButton },
                { OptionsGroupType.RentChunk, _rentChunkGroupButton },
                { OptionsGroupType.TexturePack, _texturePackGroupButton },
                { OptionsGroupType.ParentalControl, _parentalControlGroupButton }
            };
            // Each group button selects its own group when clicked.
            foreach (var groupButton in _groupButtons)
            {
                // The key is copied into a local so every lambda captures its own group rather
                // than a shared loop variable.
                var groupType = groupButton.Key;
                groupButton.Value.Clicked += () => SelectGroup(groupType);
            }

            // Switches, value fields and buttons all go through AddClickable and raise
            // ClickableOptionsItemClicked; only the view distance, brightness and field of view
            // items are plain sliders.
            AddClickable(OptionsItemType.Nickname, OptionsGroupType.Profile, _nickname);
            AddClickable(OptionsItemType.Skin, OptionsGroupType.Profile, _skin);

            AddClickable(OptionsItemType.EnableSound, OptionsGroupType.GraphicsAndSound, _enableSound);
            AddClickable(OptionsItemType.DisableNight, OptionsGroupType.GraphicsAndSound, _disableNight);
            AddClickable(OptionsItemType.EnableClouds, OptionsGroupType.GraphicsAndSound, _enableClouds);
            AddClickable(OptionsItemType.EnableFPS, OptionsGroupType.GraphicsAndSound, _enableFPS);
            AddClickable(OptionsItemType.AverageFPSInterval, OptionsGroupType.GraphicsAndSound, _averageFPSInterval);
            AddClickable(OptionsItemType.FancyGraphics, OptionsGroupType.GraphicsAndSound, _fancyGraphics);
            AddSlider(OptionsItemType.ViewDistance, OptionsGroupType.GraphicsAndSound, _viewDistance);
            AddSlider(OptionsItemType.DarkAreaBrightness, OptionsGroupType.GraphicsAndSound, _darkAreaBrightness);
            AddSlider(OptionsItemType.FieldOfView, OptionsGroupType.GraphicsAndSound, _fieldOfView);
            AddClickable(OptionsItemType.EnableThirdPersonCamera, OptionsGroupType.GraphicsAndSound, _enableThirdPersonCamera);
            // The value table passed here is also used to turn the chosen value back into the
            // index the event carries.
            AddNamedValuesSlider(OptionsItemType.ThirdPersonCameraDistance, OptionsGroupType.GraphicsAndSound,
                _thirdPersonCameraDistance, Constants.ThirdCameraDistanceValues);

            AddClickable(OptionsItemType.InvertYAxis, OptionsGroupType.Controls, _invertYAxis);
            AddClickable(OptionsItemType.EnableAutoJump, OptionsGroupType.Controls, _enableAutoJump);
            AddClickable(OptionsItemType.SplitControls, OptionsGroupType.Controls, _splitControls);
            AddClickable(OptionsItemType.HorizontalMovementMode, OptionsGroupType.Controls, _horizontalMovementMode);
            AddClickable(OptionsItemType.HideMovePad, OptionsGroupType.Controls, _hideMovePad);
            AddClickable(OptionsItemType.EnableTutorial, OptionsGroupType.Controls, _enableTutorial);
            AddClickable(OptionsItemType.EnableNotifications, OptionsGroupType.Controls, _enableNotifications);
            AddClickable(OptionsItemType.RestoreDefaults, OptionsGroupType.Controls, _restoreDefaults);

            AddClickable(OptionsItemType.ShowClosestAvailableChunkAlert, OptionsGroupType.RentChunk, _showClosestAvailableChunkAlert);
            AddClickable(OptionsItemType.EnableAutoHighlightMyChunks, OptionsGroupType.RentChunk, _enableAutoHighlightMyChunks);
            AddNamedValuesSlider(OptionsItemType.HighlightRentedChunks, OptionsGroupType.RentChunk,
                _highlightRentedChunks, Constants.AutoHideRentedChunksOptionValues);

            AddClickable(OptionsItemType.DefaultTexture, OptionsGroupType.TexturePack, _defaultTexture);
            AddClickable(OptionsItemType.MedievalTexture, OptionsGroupType.TexturePack, _medievalTexture);
            AddClickable(OptionsItemType.ModernTexture, OptionsGroupType.TexturePack, _modernTexture);
            AddClickable(OptionsItemType.TechnologyTexture, OptionsGroupType.TexturePack, _technologyTexture);
            AddClickable(OptionsItemType.TronTexture, OptionsGroupType.TexturePack, _tronTexture);

            AddClickable(OptionsItemType.ParentalControl, OptionsGroupType.ParentalControl, _parentalControl);
            AddClickable(OptionsItemType.Email, OptionsGroupType.ParentalControl, _email);
            AddClickable(OptionsItemType.Password, OptionsGroupType.ParentalControl, _password);
            AddClickable(OptionsItemType.EnableChat, OptionsGroupType.ParentalControl, _enableChat);

            // A step for each chunklet of look radius, for each degree of field of view, and for
            // each tenth of brightness.
            _viewDistance.Initialize(Math.Max(2, _optionsService.Options.MaxChunkletRadius - Constants.MinChunkletRadius + 1),
                Constants.MinChunkletRadius);
            // One step per degree between the two limits.
            _fieldOfView.Initialize(Constants.MaxFieldOfView - Constants.MinFieldOfView + 1, Constants.MinFieldOfView);
            // Eleven steps from 0 give the positions 0, 0.1, ... 1.0.
            _darkAreaBrightness.Initialize(DarkAreaBrightnessSteps, 0);

            // The back button goes the way of Escape.
            _backButton.Clicked += OnEscapePressed;
            // Anchors the screen's widget to the transform given by the root inheritor.
            _widget.SetAnchor(rootInheritor.Transform);
        }

        public event Action<OptionsItemType> ClickableOptionsItemClicked;
        public event Action<OptionsItemType, float> SliderOptionsItemChanged;
        public event Action<OptionsItemType, int> NamedValuesSliderOptionsItemChanged;

        /// <summary>
        /// Only the items of the given types are shown; the others stay hidden.
        /// </summary>
        public void Initialize(OptionsItemType type = OptionsItemType.All)
        {
            // The mask is checked per item with IsBuilt; an item is shown only when all of its own
            // bits are in the mask.
            _builtItems = type;
            foreach (var item in _items)
            {
                // Runs over every registered item, so calling Initialize again with a wider mask
                // shows hidden items again.
                item.Value.Obj.SetActive(IsBuilt(item.Key));
            }
        }

        /// <summary>
        /// Shows the current value of every item. During play the profile and the tutorial can't
        /// be changed.
        /// </summary>
        public void InitializeOptionsItem(bool inGame)
        {
            // The options object is read once here; changes made to it afterwards show only after
            // the next call.
            var options = _optionsService.Options;
            _settingValues = true;
            try
            {
                // A null nickname or e-mail is shown as an empty text.
                _nickname.SetValue(options.Nickname ?? string.Empty);
                // The skin item gets the skin id as text together with the texture pack and offset
                // the skin service finds for that id.
                _skin.SetValue(new Couple<string, Couple<Texture2D, Vector2>>(options.Skin.ToString(),
                    _skinService.GetSkinPackAndOffsetBySkinId(options.Skin)));
                _nickname.Enabled = !inGame;
                _skin.Enabled = !inGame;

                SetState(_enableSound, options.IsSoundEnabled);
                SetState(_disableNight, options.DisableNight);
                SetState(_enableClouds, options.EnableClouds);
                SetState(_enableFPS, options.EnableFPS);
                _averageFPSInterval.SetValue(options.AverageFPSInterval.ToString());
                SetState(_fancyGraphics, options.FancyGraphics);
                SetState(_enableThirdPersonCamera, options.EnableThirdPersonCamera);

                // The view distance slider works in 0..1. Example: with a minimum radius of 2, a
                // maximum of 8 and a look radius of 5 the position is (5 - 2) / 6 = 0.5. When the
                // maximum does not exceed the minimum the range is 0 or less and the slider is set
                // to 0 instead of dividing by it.
                var radiusRange = options.MaxChunkletRadius - Constants.MinChunkletRadius;
                _viewDistance.SetValue(radiusRange > 0
                    ? (float)(options.ChunkletLookRadius - Constants.MinChunkletRadius) / radiusRange
                    : 0f);
                // The stored brightness is passed unchanged, so it is already a slider position.
                _darkAreaBrightness.SetValue(options.DarkAreaBrightness);
                // Same mapping as view distance but over the constant field of view range.
                // Example: with limits 60 and 90, a field of view of 75 gives 15 / 30 = 0.5.
                _fieldOfView.SetValue((float)(options.FieldOfView - Constants.MinFieldOfView) /
                                      (Constants.MaxFieldOfView - Constants.MinFieldOfView));
                // Named value sliders are set by value, not by position;
                // OnNamedValuesSliderOptionsItemChanged drops a value that is not in the table.
                _thirdPersonCameraDistance.InitByValue(options.ThirdPersonCameraDistance);

                SetState(_invertYAxis, options.InvertYAxis);
                SetState(_enableAutoJump, options.AutoJump);
                SetState(_splitControls, options.IsSplitControlMode);
                SetState(_horizontalMovementMode, options.HorizontalMovementMode);
                SetState(_hideMovePad, options.HideMovePad);
                SetState(_enableTutorial, options.TutorialEnabled);
                // The tutorial switch is usable only if SetEnableTutorialState has not turned it
                // off and the screen is not shown during play.
                _enableTutorial.Enabled = _tutorialEnabledState && !inGame;
                SetState(_enableNotifications, options.IsNotificationEnabled);

                SetState(_showClosestAvailableChunkAlert, options.ClosestAvailableChunkAlertShow);
                SetState(_enableAutoHighlightMyChunks, options.EnableAutoHighlightMyChunks);
                _highlightRentedChunks.InitByValue(options.HighlightRentedChunks);

                // One call per pack, each true only for the current pack; a pack outside these
                // five leaves all five unselected.
                _defaultTexture.SetValue(options.TexturePack == TexturePack.Default);
                _medievalTexture.SetValue(options.TexturePack == TexturePack.Medieval);
                _modernTexture.SetValue(options.TexturePack == TexturePack.Modern);
                _technologyTexture.SetValue(options.TexturePack == TexturePack.Technology);
                _tronTexture.SetValue(options.TexturePack == TexturePack.Tron);

                // The e-mail and the new password mean something only once the parental control
                // is on.
                var parentalControl = !string.IsNullOrEmpty(options.ParentalControlPassword);
                SetState(_parentalControl, parentalControl);
                _email.SetValue(options.ParentalControlEmail ?? string.Empty);
                _email.Enabled = parentalControl;
                _password.Enabled = parentalControl;
                SetState(_enableChat, options.EnableChat);
            }
            finally
            {
                // Reset in finally, so an exception while setting values does not leave slider
                // events muted for good.
                _settingValues = false;
            }
        }

        /// <summary>
        /// Shows the group's items and marks its button; a hidden rented chunks group shows the
        /// profile instead.
        /// </summary>
        public void SelectGroup(OptionsGroupType groupType)
        {
            // Callers may ask for the rented chunks group while it is hidden, for example through
            // HighlightItem or ShowGroupButtons; this keeps a hidden group from ever being shown.
            if (groupType == OptionsGroupType.RentChunk && !_chunkRentGroupEnabled)
            {
                groupType = OptionsGroupType.Profile;
            }

            _selectedGroup = groupType;
            foreach (var group in _groups)
            {
                // The stored group, the visible container and the marked button all change
                // together in this one method.
                group.Value.SetActive(group.Key == groupType);
            }

            foreach (var groupButton in _groupButtons)
            {
                groupButton.Value.SetSelectedState(groupButton.Key == groupType);
            }
        }

        public void SetEnableTutorialState(bool state)
        {
            _tutorialEnabledState = state;
            // Applies at once without the in-game check; InitializeOptionsItem combines both again
            // the next time it runs.
            _enableTutorial.Enabled = state;
        }

        /// <summary>
        /// Opens the item's group and marks the item until the screen closes.
        /// </summary>
        public void HighlightItem(OptionsItemType itemType)
        {
            // Only one item is highlighted at a time; the previous one is cleared even when the
            // new type is not registered.
            ClearHighlight();
            OptionsItem item;
            if (!_items.TryGetValue(itemType, out item))
            {
                return;
            }

            // Opening the group first makes the highlighted item visible, unless its group is the
            // hidden rented chunks group, which falls back to the profile.
            SelectGroup(_itemGroups[itemType]);
            item.Highlighted = true;
            _highlightedItem = item;
        }

        public void ShowGroupButtons()
        {
            _groupButtonsObject.SetActive(true);
            // Reapplies the remembered group so the visible container and button marks match again
            // after the buttons were hidden.
            SelectGroup(_selectedGroup);
        }

        public void HideGroupButtons()
        {
            _groupButtonsObject.SetActive(false);
        }

        public void SetChunkRentGroupState(bool enable)
        {
            _chunkRentGroupEnabled = enable;
            // Hides the group's button; the flag stored above also stops SelectGroup from reaching
            // the group another way.
            _rentChunkGroupButton.gameObject.SetActive(enable);
            // If the group being disabled is on screen, the view moves to the profile so no hidden
            // group stays open.
            if (!enable && _selectedGroup == OptionsGroupType.RentChunk)
            {
                SelectGroup(OptionsGroupType.Profile);
            }
        }

        /// <summary>
        /// In a game the screen lies over the world without its own backdrop.
        /// </summary>
        public void DisableBackground()
        {
            _background.enabled = false;
        }

        public void EnableBackground()
        {
            _background.enabled = true;
        }

        public override void Close()
        {
            // The highlight is removed before closing so the item opens unmarked next time.
            ClearHighlight();
            base.Close();
        }

        public override IList<IReleasable> Release()
        {
            // Dropping all subscribers here keeps listeners from being called or held after the
            // view is released.
            ClickableOptionsItemClicked = null;
            SliderOptionsItemChanged = null;
            NamedValuesSliderOptionsItemChanged = null;
            return base.Release();
        }

        protected override void UpdateLocalization()
        {
            _title.text = LangResources.Common.Options;
            foreach (var item in _items)
            {
                // The enum member's name is the key. Example: OptionsItemType.EnableSound is
                // looked up as "EnableSound" in the "Options" section.
                item.Value.Name = LangTable.Get(item.Key.ToString(), TextSection);
            }

            foreach (var groupButton in _groupButtons)
            {
                groupButton.Value.Text = LangTable.Get(groupButton.Key.ToString(), TextSection);
            }
        }

        private bool IsBuilt(OptionsItemType itemType)
        {
            // A flag test. Example: with the mask Nickname | Skin, Nickname passes, while
            // EnableSound & mask gives 0, which differs from EnableSound, so it is hidden.
            return (_builtItems & itemType) == itemType;
        }

        private void AddClickable(OptionsItemType itemType, OptionsGroupType groupType, ClickableOptionsItem item)
        {
            Add(itemType, groupType, item);
            // Clicks are forwarded even while _settingValues is true; only the two slider raise
            // methods check that flag.
            item.Clicked += () => OnClickableOptionsItemClicked(itemType);
        }

        private void AddSlider(OptionsItemType itemType, OptionsGroupType groupType, SliderOptionsItem item)
        {
            Add(itemType, groupType, item);
            item.Changed += value => OnSliderOptionsItemChanged(itemType, value);
        }

        private void AddNamedValuesSlider(OptionsItemType itemType, OptionsGroupType groupType,
            NamedValuesSliderOptionsItem<int> item, IndexedDictionary<int, string> values)
        {
            // Changed is subscribed only after Initialize, so nothing Initialize does reaches the
            // handler.
            Add(itemType, groupType, item);
            item.Initialize(values);
            // The chosen value is turned into its position among the table's keys. Example: with
            // keys 1, 3 and 5, choosing 3 reports index 1; a value not among them gives a negative
            // index, which the raise method drops.
            item.Changed += value => OnNamedValuesSliderOptionsItemChanged(itemType, values.Keys.IndexOf(value));
        }

        private void Add(OptionsItemType itemType, OptionsGroupType groupType, OptionsItem item)
        {
            // Both tables are written together; see _items for duplicate keys.
            _items.Add(itemType, item);
            _itemGroups.Add(itemType, groupType);
        }

        private void ClearHighlight()
        {
            if (_highlightedItem != null)
            {
                _highlightedItem.Highlighted = false;
                _highlightedItem = null;
            }
        }

        private static void SetState(StateOptionsItem item, bool state)
        {
            // The state is shown by switching the box sprite; nothing else about the item changes.
            item.SetValue(state ? StateOnSprite : StateOffSprite);
        }

        private void OnClickableOptionsItemClicked(OptionsItemType itemType)
        {
            // The delegate is copied before the null test, so a listener removed between the test
            // and the call cannot turn it null.
            var handler = ClickableOptionsItemClicked;
            if (handler != null)
            {
                handler(itemType);
            }
        }

        private void OnSliderOptionsItemChanged(OptionsItemType itemType, float value)
        {
            // Drops the changes caused by InitializeOptionsItem setting slider positions, so only
            // user moves are reported.
            if (_settingValues)
            {
                return;
            }

            var handler = SliderOptionsItemChanged;
            if (handler != null)
            {
                handler(itemType, value);
            }
        }

        private void OnNamedValuesSliderOptionsItemChanged(OptionsItemType itemType, int index)
        {
            // Besides the _settingValues check, a negative index means the value was not found in
            // the table and is not reported.
            if (_settingValues || index < 0)
            {
                return;
            }

            var handler = NamedValuesSliderOptionsItemChanged;
            if (handler != null)
            {
                handler(itemType, index);
            }
        }
    }
}
