/*
 * Builds a chat language filter: the constructor fills the view with an "All" item plus one item
 * per language from the pool factory, all starting selected. Clicks toggle items and keep "All" in
 * step with the rest. Close rebuilds SelectedItems from the items still selected, but only when
 * the window ends with the positive button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Enums.View;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Game.Windows.FilterChatWindow;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject.Interface;
using UnityEngine;
using Object = System.Object;

namespace Planet.Controller.Game.HUD.FilterChatWindow
{
    internal class FilterChatWindowController : OffsettableViewController, IFilterChatWindowController
    {
        public List<string> SelectedItems { get; private set; }

        private readonly IPoolableFactory<IFilterChatItem> _dropDownItemFactory;
        private readonly IFilterChatWindowView _view;
        private readonly IFilterChatItem _allItem;

        public FilterChatWindowController(IViewStack viewStack,
            Shared.AdsTools.IAdsToolsController adsToolsController, IFilterChatWindowView view,
            IPoolableFactory<IFilterChatItem> dropDownItemFactory)
            : base(viewStack, adsToolsController, view)
        {
            _view = view;
            SelectedItems = new List<string>();
            _dropDownItemFactory = dropDownItemFactory;
            _allItem = CreateItem(SystemLanguage.Unknown, "All", "ALL");
            foreach (SystemLanguage language in Enum.GetValues(typeof(SystemLanguage)))
            {
                Couple<string, string> countryCode = language.ToCountryCode();
                // Languages whose code equals the Unknown language's code get no item and no entry
                // in SelectedItems.
                if (Equals(countryCode, SystemLanguage.Unknown.ToCountryCode())) continue;
                SelectedItems.Add(countryCode.First);
                CreateItem(language, countryCode.First, countryCode.Second);
            }
        }

        private IFilterChatItem CreateItem(SystemLanguage code, string name, string sprite = null)
        {
            var item = _dropDownItemFactory.Create();
            item.Initialize(_view.ItemsTransform, code, name, sprite ?? name);
            item.Selected = true;
            // The event argument is ignored; the handler works on the captured item.
            item.Clicked += (language => { ItemOnClicked(item); });
            return item;
        }

        public override IList<IReleasable> Release()
        {
            var result = base.Release();
            // The factory is released along with the base controller's resources.
            result.Add(_dropDownItemFactory);
            return result;
        }

        public override void Close(bool forcibly = false)
        {
            // Cleared first, so a close without the positive button leaves SelectedItems empty.
            SelectedItems.Clear();
            if (_view.Result == WindowButtonType.Positive)
            {
                // The factory also yields the "All" item, so when it is selected its own code is
                // added too.
                foreach (var item in _dropDownItemFactory)
                {
                    if (!item.Selected) continue;
                    SelectedItems.Add(item.Model.ToCountryCode().First);
                }
            }

            base.Close(forcibly);
        }

        private void ItemOnClicked(IFilterChatItem item)
        {
            item.Selected = !item.Selected;
            if (item == _allItem)
            {
                foreach (var filterChatItem in _dropDownItemFactory)
                {
                    filterChatItem.Selected = item.Selected;
                }
            }
            else
            {
                // "All" is selected only when no other item is unselected; unselecting one
                // language clears it, and reselecting that language sets it again.
                _allItem.Selected = _dropDownItemFactory.FirstOrDefault(r => !r.Selected && r != _allItem) == null;
            }
        }
    }
}
