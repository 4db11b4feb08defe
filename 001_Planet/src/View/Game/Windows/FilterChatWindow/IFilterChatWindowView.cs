/*
 * Declares an offsettable filter chat view that exposes its items transform and a WindowButtonType
 * result.
 */
using Planet.Enums.View;
using Uniject;
using Planet.View.Game.Windows;

namespace Planet.View.Game.Windows.FilterChatWindow
{
    interface IFilterChatWindowView : IOffsettableView
    {
        ITransform ItemsTransform { get; }
        WindowButtonType Result { get; }
    }
}
