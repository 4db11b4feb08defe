/*
 * Shows active status effects in two scrollable lists, positive and negative, each with a label
 * that appears when that list is empty. The item containers are exposed as PositiveItems and
 * NegativeItems and the rows as Items, which this class only reads and clears; other code creates
 * and places the rows. UpdateStatusEffects pairs rows with effects by position, and Show puts both
 * scroll views back at their start.
 */
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.HotbarView;
using Planet.View.Game.Toolbox.StatusEffectsWindow.Components;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using Planet.Model.StatusEffects;

namespace Planet.View.Game.Toolbox.StatusEffectsWindow
{
    public class StatusEffectsWindowView : ToolboxWindowView, IStatusEffectsWindowView
    {
        [Specify("BackgroundInner/List/NegativeBackgroundInner/Strip/Label")]
        private UILabel _negativeLabel;

        [Specify("BackgroundInner/List/NegativeBackgroundInner/Items")]
        private UnityEngine.Transform _negativeItems;

        /// <summary>
        /// The Transform, panel and scroll view share one path, so they are components of the same
        /// Items object.
        /// </summary>
        [Specify("BackgroundInner/List/NegativeBackgroundInner/Items")]
        private UIPanel _negativePanel;

        [Specify("BackgroundInner/List/NegativeBackgroundInner/Items")]
        private UIScrollView _negativeScrollView;

        [Specify("BackgroundInner/List/NegativeBackgroundInner/NoEffectLabel")]
        private UILabel _negativeNoEffectLabel;

        [Specify("BackgroundInner/List/PositiveBackgroundInner/Strip/Label")]
        private UILabel _positiveLabel;

        [Specify("BackgroundInner/List/PositiveBackgroundInner/Items")]
        private UnityEngine.Transform _positiveItems;

        [Specify("BackgroundInner/List/PositiveBackgroundInner/Items")]
        private UIPanel _positivePanel;

        [Specify("BackgroundInner/List/PositiveBackgroundInner/Items")]
        private UIScrollView _positiveScrollView;

        [Specify("BackgroundInner/List/PositiveBackgroundInner/NoEffectLabel")]
        private UILabel _positiveNoEffectLabel;

        public StatusEffectsWindowView(
            [Resource("Prefabs/View/Game/Toolbox/StatusEffect/StatusEffectsWindow", ScenePath = "UI Root/Game/Toolbox"
                )] TestableGameObject obj, IUIRootInheritor uiRoot, IHotbarView hotbarView)
            : base(obj, uiRoot, hotbarView)
        {
            // Wraps the container transforms as ITransform so callers can parent rows under them.
            PositiveItems = new UnityTransform(_positiveItems.transform.gameObject);
            NegativeItems = new UnityTransform(_negativeItems.transform.gameObject);
            Items = new List<IStatusEffectsListItem>();
        }

        public List<IStatusEffectsListItem> Items { get; private set; }
        public ITransform NegativeItems { get; private set; }
        public float NegativePanelWidth { get { return _negativePanel.width; } }
        public ITransform PositiveItems { get; private set; }
        public float PositivePanelWidth { get { return _positivePanel.width; } }

        public override IList<IReleasable> Release()
        {
            // Only forgets the rows; they are not added to the returned releasables here.
            Items.Clear();
            return base.Release();
        }

        public override void Show()
        {
            base.Show();
            // Both lists are reset and stopped each time the window opens, so momentum or scroll
            // offset from an earlier opening does not carry over.
            _positiveScrollView.ResetPosition();
            _positiveScrollView.StopScroll();
            _negativeScrollView.ResetPosition();
            _negativeScrollView.StopScroll();
        }

        /// <summary>
        /// Pairs Items[i] with list[i], so Items needs at least list.Count rows or the indexing
        /// throws ArgumentOutOfRangeException; any extra rows are left as they were. Each
        /// empty-list label is shown only when no effect of its kind appears. For example, two
        /// negative effects show the positive label and hide the negative one, and an empty list
        /// shows both.
        /// </summary>
        public void UpdateStatusEffects(List<StatusEffect> list)
        {
            bool noPositiveEffects = true;
            bool noNegativeEffects = true;
            for (int i = 0; i < list.Count; i++)
            {
                Items[i].Update(list[i]);
                if (list[i].Positive)
                {
                    noPositiveEffects = false;
                }
                else
                {
                    noNegativeEffects = false;
                }
            }

            _positiveNoEffectLabel.gameObject.SetActive(noPositiveEffects);
            _negativeNoEffectLabel.gameObject.SetActive(noNegativeEffects);
        }

        protected override void UpdateLocalization()
        {
            // Both empty-list labels use the same text.
            Label.text = LangResources.Survival.StatusEffect;
            _negativeLabel.text = LangResources.Survival.NegativeEffects;
            _positiveLabel.text = LangResources.Survival.PositiveEffects;
            _negativeNoEffectLabel.text = LangResources.Survival.NoEffects;
            _positiveNoEffectLabel.text = LangResources.Survival.NoEffects;
        }
    }
}
