/*
 * Declares a generic items list, with TItem limited to IListItem and TModel limited to
 * IListWindowViewModel, that raises Clicked with an item and is initialized, refreshed and reset
 * from its model.
 */
using System;
using Planet.Model.Options;
using Planet.View.Game.Shared.ListItem;
using Planet.Model.View.Game.Windows.ListWindows;
using Uniject;
using Planet.View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem;

namespace Planet.View.Game.Windows.ListWindows.ItemsList
{
    public interface IItemsList<TItem, TModel> : ITestableComponent where TItem : IListItem where TModel : IListWindowViewModel
    {
        event Action<TItem> Clicked;
        TModel Model { get; }

        /// <summary>
        /// resetPosition defaults to true.
        /// </summary>
        void Initialize(TModel viewModel, bool resetPosition = true);
        void PutAll();
        void Refresh();
        void ResetModel();
        void ResetPosition();
    }
}
