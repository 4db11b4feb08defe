/*
 * Declares the base HUD contract that the creative and survival HUD interfaces extend. Outward
 * events carry sent chat text, tool button clicks with a flag, media share actions, closed option
 * items, respawn, quit, teleport to a player id, and state changes of its views and of user input.
 * Inward calls add chat, system and server messages, show or toggle windows, update the hotbar and
 * position display, and initialize the HUD from the player's inventory.
 */
using System;
using Planet.Enums.View;
using Planet.Model.Inventory;
using Planet.Tools.Map;
using Planet.View.Game.HUD.MediaShare;
using Planet.View.Shared.ToolButton;
using Uniject.Interface;
using UnityEngine;
using Planet.Enums;

namespace Planet.Controller.Game.HUD
{
  public interface IHUDController : IReleasable
  {
    event Action<string> ChatMessageSent;

    event Action<bool> MainViewsStateChanged;

    event Action<MediaShareAction> MediaShareActionPerformed;

    event Action<OptionsItemType> OptionsWindowClosed;

    event System.Action PlayerRespawn;

    event System.Action QuitMenuItemPressed;

    event System.Action Ready;

    event Action<bool> StateChanged;

    event Action<IToolButton, bool> ToolButtonClicked;

    event Action<bool> UserInputStateChanged;

    Vector2i CurrentChunkPosition { get; set; }

    int HotbarSize { get; }

    /// <summary>
    /// messageSpriteType defaults to None and lang to null, so a caller may pass only the type,
    /// player id, name and text.
    /// </summary>
    void AddChatMessage(
      ChatMessageType messageType,
      long playerId,
      string name,
      string message,
      MessageSpriteType messageSpriteType = MessageSpriteType.None,
      string lang = null);

    void AddSystemMessage(string message, SystemMessagesType messagesType = SystemMessagesType.Warning, MessageSpriteType messageSpriteType = MessageSpriteType.None);

    void ClearChatMessages();

    void Close();

    void EnableRecordingVideo();

    void Initialize(IInventoryPlayer inventory);

    /// <summary>
    /// ProcessEscapePressed has this boolean overload and a parameterless one.
    /// </summary>
    void ProcessEscapePressed(bool value);

    void ProcessEscapePressed();

    void ResetVideoRecording();

    void ScrollChat(float value);

    /// <summary>
    /// Selects a hotbar item from a Unity KeyCode rather than from a slot index.
    /// </summary>
    void SelectHotbarItem(KeyCode keyCode);

    void SetChatMessageWindowState();

    void Show(bool initialize = false);

    void ShowChatWindow();

    void ShowControlsHelp();

    void ShowInventory();

    void ShowNotification(string message);

    void ShowStore();

    void ToggleControlsHelp();

    void ToggleStore();

    void UpdateHotBar();

    /// <summary>
    /// This overload targets one slot, and isSelect defaults to true. The parameterless overload
    /// takes no slot.
    /// </summary>
    void UpdateHotBar(int slot, bool isSelect = true);

    /// <summary>
    /// All position data arrives in one call: yaw, the central map chunk, the current chunk, local
    /// and world integer positions, and the chunk's rent status.
    /// </summary>
    void UpdatePositionInfo(
      float yaw,
      Vector2i centralMapChunkPosition,
      Vector2i chunkPosition,
      Vector3i localPosition,
      Vector3i position3I,
      ChunkRentStatus chunkRentStatus);

    event Action<long> TeleportToPlayer;

    void ShowServerMessage(string message);
  }
}
