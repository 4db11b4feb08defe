/*
 * Base view for the HUD position readout. The constructor anchors the widget to the UI root
 * transform and hides the debug label outside debug builds. Update writes the localized facing
 * direction and the chunk X and Z, choosing alignment and font size from the text length.
 * UpdateLocalAndWorldPosition fills the debug label only in debug builds. SetOffset moves the
 * widget down from the anchors each subclass supplies.
 */
using System.Globalization;
using Planet.Enums;
using Planet.Tools;
using Planet.Tools.Map;
using Uniject;
using UnityEngine;
using Uniject.Impl;
using Planet.View.UIRootInheritor;
using Planet.Tools.NGUIExtensions;

namespace Planet.View.Game.HUD.Position
{
    abstract class PositionInfoView : WidgetView, IPositionInfoView
    {
        [Specify("Position/LabelX")]
        private UILabel _chunkLabelX;
        [Specify("Position/LabelZ")]
        private UILabel _chunkLabelZ;
        [Specify("Direction/Label")]
        private UILabel _directionLabel;
        [Specify("Position/Separator")]
        private UILabel _separator;
        [Specify("Position/Frame")]
        protected UISprite PositionFrame;
        [Specify("PositionLabel")]
        protected UILabel PositionLabel;

        protected PositionInfoView(TestableGameObject obj, IUIRootInheritor uiRootInheritor)
            : base(obj)
        {
            Widget.SetAnchor(uiRootInheritor.Transform);
            if(!Debug.isDebugBuild)
            {
                PositionLabel.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Anchors captured by the subclass after its own layout; SetOffset always computes from
        /// them.
        /// </summary>
        protected abstract AnchorAbsolute OriginalAnchors { get; }

        public void SetOffset(int pixels)
        {
            // Offsets go in the order left, right, bottom, top. For example, with the survival
            // anchors (bottom -36, top 0) and pixels 10, the result is bottom -46 and top -10, so
            // repeated calls do not add up.
            Widget.SetUnifiedAnchor(OriginalAnchors.Target, new[]
            {
                OriginalAnchors.LeftAbsolute,
                OriginalAnchors.RightAbsolute,
                OriginalAnchors.BottomAbsolute - pixels,
                OriginalAnchors.TopAbsolute - pixels
            });

            // WidgetOnChange is subscribed to onChange again on every call.
            Widget.onChange += WidgetOnChange;
        }

        public void Update(CardinalDirections direction, Vector2i chunkPosition)
        {
            var directionStr = string.Empty;

            switch(direction)
            {
                case CardinalDirections.North:
                    directionStr = LangResources.Game.North;
                    break;

                case CardinalDirections.South:
                    directionStr = LangResources.Game.South;
                    break;

                case CardinalDirections.East:
                    directionStr = LangResources.Game.East;
                    break;

                case CardinalDirections.West:
                    directionStr = LangResources.Game.West;
                    break;

                // Any other direction logs an error and leaves the direction label empty.
                default:
                    SLogger.LogError(SLogger.LogComponents.GUI, string.Format("Missing localization for enum member: {0}", direction));
                    break;
            }

            _directionLabel.text = directionStr;
            _chunkLabelX.text = chunkPosition.X.ToString(CultureInfo.InvariantCulture);
            _chunkLabelZ.text = chunkPosition.Z.ToString(CultureInfo.InvariantCulture);
            // Texts longer than 2 characters, such as "-12" or "123", get X right-aligned and Z
            // left-aligned; shorter ones use automatic alignment.
            _chunkLabelX.alignment = _chunkLabelX.text.Length > 2 ? NGUIText.Alignment.Right : NGUIText.Alignment.Automatic;
            _chunkLabelZ.alignment = _chunkLabelZ.text.Length > 2 ? NGUIText.Alignment.Left : NGUIText.Alignment.Automatic;

            // If either coordinate is longer than 3 characters, for example "-123", both numbers
            // and the separator use size 24; otherwise all use 30.
            if(_chunkLabelX.text.Length > 3 || _chunkLabelZ.text.Length > 3)
            {
                _chunkLabelZ.fontSize =  _chunkLabelX.fontSize = _separator.fontSize = 24;
            }
            else
            {
                _chunkLabelZ.fontSize =  _chunkLabelX.fontSize = _separator.fontSize = 30;
            }
        }

        public void UpdateHudColors(Color hudColor)
        {
            PositionFrame.color = hudColor;
        }

        public void UpdateLocalAndWorldPosition(Vector3i localPosition, Vector3i worldPosition)
        {
            if (!Debug.isDebugBuild)
            {
                return;
            }

            // Shows world coordinates first, with local coordinates in parentheses.
            PositionLabel.text = string.Format("{0}, {1}, {2} ({3}, {4}, {5})", worldPosition.X, worldPosition.Y, worldPosition.Z, localPosition.X, localPosition.Y, localPosition.Z);
        }
    }
}
