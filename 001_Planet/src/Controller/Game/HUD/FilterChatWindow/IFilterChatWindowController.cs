/*
 * Declares the chat filter window, an interactable view that exposes its selected items as a list
 * of strings.
 */
using System.Collections.Generic;

namespace Planet.Controller.Game.HUD.FilterChatWindow
{
  public interface IFilterChatWindowController : IInteractableViewController
  {
    List<string> SelectedItems { get; }
  }
}
