/*
 * Declares a generic list window view initialized from a TModel, which is constrained to
 * IListWindowViewModel, with refresh and position reset calls.
 */
using System;
using Planet.View.Game.Windows;
using Planet.Model.View.Game.Windows.ListWindows;

namespace Planet.View.Game.Windows.ListWindows
{
    public interface IListWindowView<TModel> : IOffsettableView where TModel : IListWindowViewModel
    {
        event Action ActionButtonClicked;

        void Initialize(TModel viewModel);
        void Refresh();
        void ResetPosition();
    }
}
