/*
 * Holds a pumpkin blur view on top of the base view controller and adds it to the base's release
 * list when released.
 */
using Planet.View.Game.Survival;
using Uniject.Interface;
using Planet.Controller.Game.Survival;
using System.Collections.Generic;

namespace Planet.Controller.Game.Survival
{
    internal class PumpkinBlurController : ViewController, IPumpkinBlurController
        {
            IPumpkinBlurView _view;

            public PumpkinBlurController(IPumpkinBlurView view) : base(view)
            {
                _view = view;
            }
            public override IList<IReleasable> Release()
            {
                var views = base.Release();
                views.Add(_view);
                // With the field cleared, a second Release would add null to the list.
                _view = null;
                return views;
            }
        }
}
