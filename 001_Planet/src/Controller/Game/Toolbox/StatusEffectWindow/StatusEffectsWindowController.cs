/*
 * Shows the player's status effects as list items split between a positive and a negative panel.
 * Items come from a poolable factory. Each call to UpdateStatusEffects returns the old items to
 * the pool, creates one item per effect, stamps the current tick count and lays the items out. A
 * tick subscription made in the constructor keeps refreshing the stored effects' ticks and the
 * view. Release removes that subscription with the same arguments and hands the factory over for
 * release.
 */
using System.Collections.Generic;
using Planet.Controller.Game.Toolbox.CraftWindow;
using Planet.Controller.Shared.AdsTools;
using Planet.Game.Toolbox.InventoryWindowView;
using Planet.Model.StatusEffects;
using Planet.View;
using UnityEngine;

using Planet.View.Factory;
using Planet.View.Game.Toolbox.StatusEffectsWindow;
using Planet.View.Game.Toolbox.StatusEffectsWindow.Components;
using Planet.Tools.Extensions;
using Planet.View.Shared.StatusEffectItem;
using Uniject;
using Uniject.Interface;

namespace Planet.Controller.Game.Toolbox.StatusEffectWindow
{
    public class StatusEffectsWindowController : ToolboxWindowController, IStatusEffectsWindowController
    {
        private readonly IPoolableFactory<IStatusEffectsListItem> _statusEffectsListItemFactory;
        private readonly ITimeController _timeController;
        private readonly IStatusEffectsWindowView _view;
        /// <summary>
        /// Holds the list passed to UpdateStatusEffects itself, so the tick callback sees later
        /// changes the caller makes to that list.
        /// </summary>
        private List<StatusEffect> _statusEffect = new List<StatusEffect>();

        public StatusEffectsWindowController(IStatusEffectsWindowView view, IViewStack viewStack,
            IAdsToolsController adsToolsController, IPoolableFactory<IStatusEffectsListItem> statusEffectsListItemFactory,
            ITimeController timeController) : base(view, viewStack, adsToolsController)
        {
            _view = view;
            _statusEffectsListItemFactory = statusEffectsListItemFactory;
            _timeController = timeController;

            _timeController.SubscribeToTicksCustom(UpdateStatusEffectTime, 20);
        }

        private void UpdateStatusEffectTime()
        {
            for (int i = 0; i < _statusEffect.Count; i++)
            {
                // Each effect is given the current tick count before the view redraws, so the view
                // can show time from the effect objects alone.
                _statusEffect[i].CurrentTicks = _timeController.Ticks;
            }

            _view.UpdateStatusEffects(_statusEffect);
        }

        public void UpdateStatusEffects(List<StatusEffect> statusEffectsList)
        {
            _statusEffect = statusEffectsList;
            // All earlier items go back to the pool before new ones are created, so the list
            // always matches only the latest effects.
            _statusEffectsListItemFactory.PutAll();
            _view.Items.Clear();
            // With no effects the panels stay empty, and no time refresh or layout is done.
            if (statusEffectsList.Count == 0)
            {
                return;
            }
            for (var i = 0; i < statusEffectsList.Count; i++)
            {
                var statusEffectsListItem = _statusEffectsListItemFactory.Create();
                statusEffectsListItem.Initialize(statusEffectsList[i].Positive ? _view.PositiveItems : _view.NegativeItems,
                    statusEffectsList[i]);
                _view.Items.Add(statusEffectsListItem);
            }

            UpdateStatusEffectTime();
            Reposition();
        }

        private void Reposition()
        {
            // Each panel stacks its items downward from y = -1, at x = minus half that panel's
            // width.
            float positiveCubePosition = -1;
            float negativeCubePosition = -1;

            const int offset = 4;
            // Items are walked from last to first, so the last added is placed at the top of its
            // panel; for example, positive items of heights 30 then 20 put the 20 at y = -1 and
            // the 30 at -1 - (20 + 4) = -25.
            for (var i = _view.Items.Count - 1; i >= 0; i--)
            {
                var itemHeight = _view.Items[i].Height;
                if (_view.Items[i].Model.Positive)
                {
                    _view.Items[i].SetParentTransform(_view.PositiveItems.Transform.gameObject);
                    _view.Items[i].SetLocalPosition(new Vector3(-_view.PositivePanelWidth / 2, positiveCubePosition, 0));
                    positiveCubePosition -= (itemHeight + offset);
                }
                else
                {
                    _view.Items[i].SetParentTransform(_view.NegativeItems.Transform.gameObject);
                    _view.Items[i]
                        .SetLocalPosition(new Vector3(-_view.NegativePanelWidth / 2, negativeCubePosition, 0));
                    negativeCubePosition -= (itemHeight + offset);
                }
            }
        }

        public override IList<IReleasable> Release()
        {
            _timeController.UnsubscribeFromTicksCustom(UpdateStatusEffectTime, 20);
            var list = base.Release();
            list.Add(_statusEffectsListItemFactory);

            return list;
        }
    }
}
