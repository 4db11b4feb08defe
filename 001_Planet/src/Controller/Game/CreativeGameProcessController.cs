/*
 * Specializes the shared game-process controller for creative play, where players build and dig
 * freely, health is set to 20 on join and rejoin, and entity clicks are ignored. On rentable maps,
 * HUD events drive chunk renting, titling, highlighting and release, which are forwarded to the
 * process action service; server results, chunk expiry and teleport outcomes come back through
 * handlers that show messages or dialogs. Each dialog disables controls with
 * SetControlsState(false), and its close handler detaches itself, then restores controls,
 * teleports or opens the rent window. While the player stands where they may not edit, a direction
 * arrow points toward the nearest chunk they may edit, and it closes once they enter one or
 * teleport. Some handlers are attached in the constructor and others in Subscribe, and several
 * queue their work through ThreadController.AddTaskToMainThread.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Account;
using Planet.Controller.Audio;
using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Controller.Game.HUD;
using Planet.Controller.Map;
using Planet.Controller.Network;
using Planet.Controller.ProgressBar;
using Planet.Controller.Shared.Spinner;
using Planet.Enums;
using Planet.Enums.LangResources;
using Planet.Enums.View;
using Planet.Model.Atlas;
using Planet.Model.Map;
using Planet.Model.Map.Item;
using Planet.Model.Options;
using Planet.Service.Audio;
using Planet.Service.EntityPool;
using Planet.Service.Facebook;
using Planet.Service.Map;
using Planet.Service.MediaShare;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.ParticleGenerator;
using Planet.Service.UserInput;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Shared.ToolButton;
using protocol;
using Uniject;
using UnityEngine;

namespace Planet.Controller.Game
{
	public class CreativeGameProcessController : GameProcessController
	{
		#region Fields

		/// <summary>
		/// The same instance is passed to the base as its HUD controller; it is kept here as
		/// ICreativeHUDController for the rent, highlight and teleport members.
		/// </summary>
		private readonly ICreativeHUDController _hudController;

		/// <summary>
		/// Remaining-time text last formatted by UpdatePositionInfo and reused by the rollback
		/// dialog; it stays null until a position update with changedBlock true has run.
		/// </summary>
		private string _currentTtlValue;
		/// <summary>
		/// Cleared only when the rollback warning is actually shown, so that warning appears at
		/// most once per controller instance.
		/// </summary>
		private bool _firstChangedChunk = true;

		#endregion

		#region Ctor

		public CreativeGameProcessController(
			IOptions options,
			IProcessEventService processEventService,
			IProcessActionService processActionService,
			IEntityPoolService entityPoolService,
			IEnvironmentController environmentController,
			IMapController mapController,
			IProgressBarController progressBarController,
			IUserInputService userInputService,
			ISetupProtocolSettings protocolSettings,
			IBlockInteractionController blockInteractionController,
			ITeleportService teleportService,
			IConnectionService connectionService,
			IPlayerController playerController,
			ICreativeHUDController hudController,
			IWindowsService windowsService,
			IOptionsService optionsService,
			IBlocksProcessService blocksProcessService,
			IMap map,
			IMainMenuController mainMenuController,
			IAccount account,
			IAudioListenerService audioListenerService,
			IModalViewStack modalViewStack,
			IViewStack viewStack,
			ISpinnerController spinnerController,
			IThreadController threadController,
			IMediaShareService mediaShareService,
			IItemStackFactory itemStackFactory,
			IFacebookService facebookService,
			IParticleGeneratorService particleGeneratorService,
			IAtlasResources atlasResources,
			IAccountController accountController,
			IFlowingService flowingService,
			IGenericFactory<Survival.IDirectionArrowController> directionArrowControllerFactory,
			IDelayedStartLauncher delayedStartLauncher,
			IAudioController audioController,
			IAverageFPS averageFps)
			: base(
				processEventService,
				processActionService,
				entityPoolService,
				environmentController,
				mapController,
				progressBarController,
				userInputService,
				protocolSettings,
				blockInteractionController,
				teleportService,
				connectionService,
				playerController,
				hudController,
				windowsService,
				optionsService,
				blocksProcessService,
				map,
				mainMenuController,
				account,
				audioListenerService,
				modalViewStack,
				viewStack,
				spinnerController,
				threadController,
				mediaShareService,
				facebookService,
				itemStackFactory,
				particleGeneratorService,
				atlasResources,
				accountController,
				flowingService,
				directionArrowControllerFactory,
				delayedStartLauncher,
				audioController,
				averageFps)
		{
			_hudController = hudController;
			// The HUD's rent controls follow the protocol's rentable-map flag.
			_hudController.ChunkRentEnabled = ProtocolSettings.IsMapRentable;

			// Fly mode is restored from saved options; UserInputServiceOnFlyModeSet writes changes
			// back, so the setting carries over between sessions.
			playerController.FlyModeSet(options.IsFlying);

			// These handlers are attached here rather than in Subscribe; Release detaches the
			// server and account ones.
			ProcessEventService.SetChunkTitleFailed += ProcessEventServiceOnSetChunkTitleFailed;
			ProcessEventService.SetChunkTitleSucceeded += ProcessEventServiceOnSetChunkTitleSucceeded;
			Account.ChunkExpiring += AccountOnChunkExpiring;
			_hudController.TeleportToChunk += HUDControllerOnTeleportToChunk;
			_hudController.TeleportToSpawn += HUDControllerOnTeleportToSpawn;
			
			// Highlight handlers and settings are only wired on rentable maps, and Release
			// detaches them under the same check, so IsMapRentable must not change between
			// construction and Release.
			if (ProtocolSettings.IsMapRentable)
			{
				MapController.RentedChunksInLookRadiusChanged += MapControllerOnRentedChunksInLookRadiusChanged;
				MapController.HighlightPlayerRentedChunksChanged += MapControllerOnHighlightPlayerRentedChunksChanged;
				// The auto-hide time is taken from the HighlightRentedChunks option;
				// OptionsServiceOnChangeTimeAutoHideMyChunks applies the same mapping when the
				// option changes later.
				MapController.TimeAutoHideMyChunks = OptionsService.Options.HighlightRentedChunks;
				MapController.EnableAutoHighlightMyChunks = OptionsService.Options.EnableAutoHighlightMyChunks;
			}
		}

		private void MapControllerOnHighlightPlayerRentedChunksChanged(bool highlighted)
		{
			_hudController.UpdateMyChunksDropDown(highlighted ? RentedChunksHighlightStatus.HighlightShow : RentedChunksHighlightStatus.HighlightHide);
		}

		private void MapControllerOnRentedChunksInLookRadiusChanged(bool existRented)
		{
			// The HUD update is queued onto the main thread instead of running on the thread that
			// raised the map event.
			ThreadController.AddTaskToMainThread(() =>
			{
				_hudController.EnableManualHighlighting(existRented);
			});
		}

		private void ProcessEventServiceOnSetChunkTitleSucceeded()
		{
			SLogger.Log(SLogger.LogComponents.GUI, "SetChunkTitleSucceeded");
		}

		private void ProcessEventServiceOnSetChunkTitleFailed(ActionError actionError)
		{
			SLogger.Log(SLogger.LogComponents.GUI, "SetChunkTitleFailed: " + actionError);
			// Only an over-long title gets its own message; every other error falls back to the
			// generic bad-request message.
			if (actionError == ActionError.CHUNK_TITLE_TOO_LONG)
			{
				WindowsService.MessageWindowController.ShowChunkTitleTooLongMessage();
			}
			else
			{
				WindowsService.MessageWindowController.ShowBadRequestMessage();
			}
		}

		private void HUDControllerOnRemoveChunkRent(List<Vector2i> chunkPositions)
		{
			// The HUD's list is forwarded as is, with no empty-list check, unlike
			// HUDControllerOnRentChunksClicked.
			ProcessActionService.CleanupRentedChunksAction(chunkPositions);
		}

		private void HUDControllerOnRentedChunkTitleChanged(Vector2i position, string title)
		{
			SLogger.Log(SLogger.LogComponents.GUI, "Change title for: " + position + "; title: " + title);
			// Null or empty titles are logged and dropped without a server call; whitespace-only
			// titles still pass.
			if (string.IsNullOrEmpty(title))
			{
				SLogger.LogWarning(SLogger.LogComponents.Warnings, "Tried to set empty chunk title");
				return;
			}
			ProcessActionService.ChangeRentedChunkTitle(position, title);
		}

		protected override void ProcessEventServiceOnJoinMapSucceeded(pPlayerInfo playerInfo, long tick)
		{
			// The inventory is built from the server's hotbar before the base join handling runs;
			// health and map position are set only after the base call.
			CreatePlayerInventory(null, playerInfo.hotbar);
			base.ProcessEventServiceOnJoinMapSucceeded(playerInfo, tick);
			PlayerController.Health = 20;
			InitializePlayerMapPosition(playerInfo.position);
		}

		protected override void ShowModifyRentedChunkRestrictionDialog()
		{
			// When the alert option is off or the arrow is already visible, nothing is shown and
			// controls stay as they were.
			if (OptionsService.Options.ClosestAvailableChunkAlertShow && !DirectionArrowIsShown())
			{
				SetControlsState(false);
				WindowsService.ThreeButtonsDialogWindowController.ShowModifyRentedChunkRestrictionDialog();
				WindowsService.ThreeButtonsDialogWindowController.Closed += ModifyRentedChunkRestrictionDialogOnClosed;
			}
		}

		/// <summary>
		/// The checkbox is inverted into the option: a ticked box turns the alert off. Positive
		/// points the arrow and restores controls, Negative only restores controls, and Neutral
		/// teleports unless the player already stands in the closest chunk.
		/// </summary>
		private void ModifyRentedChunkRestrictionDialogOnClosed(WindowButtonType windowButtonType, bool checkboxValue)
		{
			WindowsService.ThreeButtonsDialogWindowController.Closed -= ModifyRentedChunkRestrictionDialogOnClosed;

			OptionsService.SetClosestAvailableChunkAlertShow(!checkboxValue);
			BlockInteractionController.HighlightBlock(false, Vector2.zero);
			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					ShowDirectionArrowToClosestFreeChunk();
					SetControlsState(true);
					break;
				case WindowButtonType.Neutral:
					var closestChunk = FindClosestRentableChunkPos();
					// A null result never equals the player's chunk, so when no chunk qualifies
					// the teleport is still requested with a null target; controls stay disabled
					// on this path.
					if (closestChunk == null || closestChunk != PlayerController.ChunkPosition)
					{
						ConnectionService.ProcessSpinnerInterrupt();
						TeleportService.TeleportToNearestRentableChunk(closestChunk,
							needsModifiableChunk: false);
					}
					else
					{
						SetControlsState(true);
					}
					break;
				case WindowButtonType.Negative:
					SetControlsState(true);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// The target is reduced to a per-axis sign before picking a rotation, so only eight
		/// directions plus zero are possible. Example: closest chunk (5,-3) with the player in
		/// (2,1) gives (3,-4), then (1,-1), which GetRotationByDirection turns into yaw 225 minus
		/// head yaw. When no qualifying chunk exists, the fallback points at the neighbouring chunk
		/// with the highest TTL.
		/// </summary>
		private void ShowDirectionArrowToClosestFreeChunk()
		{
			Vector2i? tmpClosestChunk = FindClosestRentableChunkPos();

			if (tmpClosestChunk != null)
			{
				Vector2i? closestChunk = tmpClosestChunk;
				// Lifted nullable subtraction; tmpClosestChunk is known to be non-null here, so
				// Value below is safe.
				closestChunk -= PlayerController.ChunkPosition;
				closestChunk = new Vector2i(closestChunk.Value.X == 0 ? 0 : closestChunk.Value.X/MathU.Abs(closestChunk.Value.X),
					closestChunk.Value.Z == 0 ? 0 : closestChunk.Value.Z / MathU.Abs(closestChunk.Value.Z));
				DirectionArrowController.SetInitialRotate(GetRotationByDirection(closestChunk.Value));
			}
			else
			{
				long maxTTL = 0;
				Vector2i direction = Vector2i.Directions[0];
				// Only a strictly greater TTL replaces the choice, so ties keep the earlier
				// direction, and if every neighbour's TTL is zero or less, Directions[0] is used.
				for (int i = 0; i < Vector2i.Directions.Length; i++)
				{
					long currentChunkTTL = Map.GetChunk(PlayerController.ChunkPosition + Vector2i.Directions[i]).TTL;
					if (currentChunkTTL > maxTTL)
					{
						direction = Vector2i.Directions[i];
						maxTTL = currentChunkTTL;
					}
				}
				direction = new Vector2i(direction.X == 0 ? 0 : direction.X / MathU.Abs(direction.X),
					direction.Z == 0 ? 0 : direction.Z / MathU.Abs(direction.Z));
				Vector3 rotation = GetRotationByDirection(direction);
				DirectionArrowController.SetInitialRotate(rotation);
			}
			// The arrow is shown in both branches, even when it falls back to the TTL direction.
			DirectionArrowController.ShowView();
		}

		protected override void ShowSpawnZoneRestrictionMessage()
		{
			// The rent-offer dialog is used only when the map is rentable and at least one chunk
			// can be rented; otherwise the plain spawn-zone path decides between a dialog and a
			// notification.
			if (ProtocolSettings.IsMapRentable && IsRentableChunkAvailable())
			{
				WindowsService.ThreeButtonsDialogWindowController.Closed += BuildInSpawnRentChunksQuestionDialogClosed;
				WindowsService.ThreeButtonsDialogWindowController.ShowChangeInSpawnZoneWithRentableChunksAvailableDialog();
				SetControlsState(false);
			}
			else
			{
				ShowSpawnZoneRestrictionDialog();
			}
		}

		private void ShowSpawnZoneRestrictionDialog()
		{
			// When the warning option is off or the arrow is already up, a HUD notification
			// replaces the dialog and controls are not disabled.
			if (OptionsService.Options.CreativeSpawnZoneWarningAlwaysShow && !DirectionArrowIsShown())
			{
				WindowsService.ThreeButtonsDialogWindowController.Closed += SpawnZoneRestrictionDialogClosed;
				WindowsService.ThreeButtonsDialogWindowController.ShowSpawnZoneRestrictionDialog();
				SetControlsState(false);
			}
			else
			{
				_hudController.ShowNotification(ActionErrors.SpawnZoneRestriction);
			}
		}

		/// <summary>
		/// Walks the map's whole chunk rectangle, bounds inclusive, and stops at the first chunk
		/// available for rent; unlike FindClosestRentableChunkPos, it does not skip stub chunks.
		/// </summary>
		private bool IsRentableChunkAvailable()
		{
			for (int i = Map.MinChunk.X; i <= Map.MaxChunk.X; ++i)
			{
				for (int j = Map.MinChunk.Z; j <= Map.MaxChunk.Z; ++j)
				{
					IChunk chunk = Map.GetChunk(new Vector2i(i, j));
					if (chunk.RentStatus == ChunkRentStatus.AvailableForRent)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// The checkbox value is not used here. Positive opens the rent window and leaves controls
		/// disabled, and Neutral teleports with needsModifiableChunk true, possibly with a null
		/// target.
		/// </summary>
		private void BuildInSpawnRentChunksQuestionDialogClosed(WindowButtonType windowButtonType, bool isChecked)
		{
			WindowsService.ThreeButtonsDialogWindowController.Closed -= BuildInSpawnRentChunksQuestionDialogClosed;
			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					_hudController.ShowRentChunkWindow(false);
					break;
				case WindowButtonType.Negative:
					SetControlsState(true);
					break;
				case WindowButtonType.Neutral:
					Vector2i? closestChunkPosition = FindClosestRentableChunkPos();
					TeleportService.TeleportToNearestRentableChunk(closestChunkPosition, needsModifiableChunk: true);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Repeats the first branch of ShowDirectionArrowToClosestFreeChunk without the TTL
		/// fallback or ShowView; it re-aims an arrow that is already visible, and leaves the
		/// rotation unchanged when no chunk qualifies.
		/// </summary>
		private void SetDirectionArrowRotation()
		{
			Vector2i? tmpClosestChunk = FindClosestRentableChunkPos();

			if (tmpClosestChunk != null)
			{
				Vector2i? closestChunk = tmpClosestChunk;
				closestChunk -= PlayerController.ChunkPosition;
				closestChunk = new Vector2i(closestChunk.Value.X == 0 ? 0 : closestChunk.Value.X / MathU.Abs(closestChunk.Value.X),
					closestChunk.Value.Z == 0 ? 0 : closestChunk.Value.Z / MathU.Abs(closestChunk.Value.Z));
				DirectionArrowController.SetInitialRotate(GetRotationByDirection(closestChunk.Value));
			}
		}

		private void SpawnZoneRestrictionDialogClosed(WindowButtonType buttonType, bool checkboxValue)
		{
			WindowsService.ThreeButtonsDialogWindowController.Closed -= SpawnZoneRestrictionDialogClosed;
			// Inverted as with the other warnings: ticking the checkbox stops future spawn-zone
			// dialogs.
			OptionsService.SetCreativeSpawnZoneWarningAlwaysShow(!checkboxValue);
			BlockInteractionController.HighlightBlock(false, Vector2.zero);

			switch (buttonType)
			{
				// Here the arrow always uses the highest-TTL neighbour rather than the closest
				// rentable chunk.
				case WindowButtonType.Positive:

					long maxTTL = 0;
					Vector2i direction = Vector2i.Directions[0];
					for (int i = 0; i < Vector2i.Directions.Length; i++)
					{
						long currentChunkTTL = Map.GetChunk(PlayerController.ChunkPosition + Vector2i.Directions[i]).TTL;
						if (currentChunkTTL > maxTTL)
						{
							direction = Vector2i.Directions[i];
							maxTTL = currentChunkTTL;
						}
					}
					direction = new Vector2i(direction.X == 0 ? 0 : direction.X / MathU.Abs(direction.X),
						direction.Z == 0 ? 0 : direction.Z / MathU.Abs(direction.Z));
					Vector3 rotation = GetRotationByDirection(direction);
					DirectionArrowController.SetInitialRotate(rotation);
					DirectionArrowController.ShowView();
					SetControlsState(true);
					break;
				case WindowButtonType.Neutral:
					// A null target leaves the choice of chunk to TeleportService.
					TeleportService.TeleportToNearestRentableChunk(null, needsModifiableChunk: false);
					break;
				case WindowButtonType.Negative:
					SetControlsState(true);
					break;
			}
		}

		protected override void UpdatePositionInfo(Vector2i chunkPosition, float yaw, Vector3 localPosition, bool changedBlock = true)
		{
			IChunk chunk = Map.GetChunk(chunkPosition);
			ChunkRentStatus chunkRentStatus = chunk.RentStatus;
			if (changedBlock)
			{
				// Remaining rent time wins when positive; otherwise spawn-zone chunks show 0 and
				// other chunks show their TTL, both in milliseconds. Example: 93,600,000 ms is 26
				// hours, so Days 1 and Hours 2 go into TTLDaysHours; 5,400,000 ms gives Days 0, so
				// TTLHoursMinutes gets 1 and 30.
				long ttl = chunk.RentLeftTime > 0 ? chunk.RentLeftTime : chunkRentStatus == ChunkRentStatus.SpawnZone ? 0 : chunk.TTL;
				TimeSpan ts = TimeSpan.FromMilliseconds(ttl);
				if (ts.Days > 0)
				{
					// The text is rebuilt only when changedBlock is true; movement within a block
					// keeps the previous value.
					_currentTtlValue = string.Format(Planet.Enums.LangResources.Game.TTLDaysHours, ts.Days, ts.Hours);
				}
				else
				{
					_currentTtlValue = string.Format(Planet.Enums.LangResources.Game.TTLHoursMinutes, ts.Hours, ts.Minutes);
				}
				_hudController.UpdateTTLInfo(_currentTtlValue, chunkRentStatus);
			}
			base.UpdatePositionInfo(chunkPosition, yaw, localPosition, changedBlock);
		}

		protected override void PlayerControllerOnTransformChanged(Vector3 at, float yaw, float pitch, long movedAtTime, bool changedBlock, bool? isLanding,
			pMovementType? movementType)
		{
			// The movement type passed in is replaced with WALKING before it reaches the base class.
			base.PlayerControllerOnTransformChanged(at, yaw, pitch, movedAtTime, changedBlock, isLanding, pMovementType.WALKING);
			// The chunk position is computed from the new world position, not from
			// PlayerController, so it reflects this move.
			Vector3i newPositionCell = Vector3i.Unity2MapPosition(at);
			Vector2i currentChunkPosition = Chunk.ToChunkPosition(newPositionCell);
			if (!DirectionArrowIsShown())
			{
				return;
			}
			IChunk currentChunk = Map.GetChunk(currentChunkPosition);
			// Entering a chunk that can be rented or that the player already rents ends the arrow
			// guidance; any other chunk re-aims the arrow at the closest such chunk.
			if (currentChunk.RentStatus == ChunkRentStatus.AvailableForRent || currentChunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer)
			{
				DirectionArrowController.Close(false);
				// The leave message differs between rentable maps and maps where spawn zones are
				// simply occupied.
				_hudController.ShowNotification(ProtocolSettings.IsMapRentable
					? Messages.LeftSpawnZoneMessage
					: Planet.Enums.LangResources.Game.CreativeSpawnOccupiedZoneLeave);
			}
			else
			{
				SetDirectionArrowRotation();
			}
		}

		protected override void HudControllerOnToolButtonClicked(IToolButton toolButton, bool hotbarClicked)
		{
			// Tapping the selected hotbar slot again deselects it and sends ChangeItem with id 0.
			// Tapping the current slot while it is unselected, or from outside the hotbar,
			// reselects it and sends the item id and damage. Any other slot is handled by the base
			// class.
			if (hotbarClicked && PlayerController.CurrentItemSlot == toolButton.Index && toolButton.Selected)
			{
				PlayerController.DeselectCurrentItem();
				ProcessActionService.HandAction(ActionType.ChangeItem, 0);
				_hudController.DeselectHotbarButton(toolButton);
			}
			else if (PlayerController.CurrentItemSlot == toolButton.Index)
			{
				PlayerController.SelectCurrentItem();
				ProcessActionService.HandAction(ActionType.ChangeItem, toolButton.ItemStack.Item.Id,
					toolButton.ItemStack.ItemDamage);
				_hudController.UpdateHotBar(toolButton.Index, true);
			}
			else
			{
				base.HudControllerOnToolButtonClicked(toolButton, hotbarClicked);
			}
		}

		/// <summary>
		/// Returns an Euler rotation with X fixed at 90 and a Y yaw taken relative to the head yaw.
		/// The axis cases give +Z 90, -Z -90, +X 180, -X 0, and zero 0; signed diagonals give 135
		/// for (1,1), 225 for (1,-1), 45 for (-1,1) and -45 for (-1,-1), each minus the head yaw.
		/// </summary>
		private Vector3 GetRotationByDirection(Vector2i direction)
		{
			if (direction.Equals(new Vector2i(0, 1)) || direction.X == 0 && direction.Z > 0)
			{
				return new Vector3(90, 90 - PlayerController.HeadRotation.y, 0);
			}
			if (direction.Equals(new Vector2i(0, -1)) || direction.X == 0 && direction.Z < 0)
			{
				return new Vector3(90, -90 - PlayerController.HeadRotation.y, 0);
			}
			if (direction.Equals(new Vector2i(1, 0)) || direction.X > 0 && direction.Z == 0)
			{
				return new Vector3(90, 180 - PlayerController.HeadRotation.y, 0);
			}
			if (direction.Equals(new Vector2i(-1, 0)) || direction.X < 0 && direction.Z == 0)
			{
				return new Vector3(90, 0 - PlayerController.HeadRotation.y, 0);
			}
			if (direction.Equals(Vector2i.Zero))
			{
				return new Vector3(90, 0 - PlayerController.HeadRotation.y, 0);
			}
			// Every X == 0 case has already returned, so the division never divides by zero.
			float tan = direction.Z * 1.0f / (direction.X * 1.0f);
			if (direction.X > 0 && direction.Z > 0)
			{
				return new Vector3(90, 90 + MathU.Atan(tan) * Mathf.Rad2Deg - PlayerController.HeadRotation.y, 0);
			}
			if (direction.X > 0 && direction.Z < 0)
			{
				return new Vector3(90, 180 - MathU.Atan(tan) * Mathf.Rad2Deg - PlayerController.HeadRotation.y, 0);
			}
			if (direction.X < 0 && direction.Z > 0)
			{
				return new Vector3(90, 0 - MathU.Atan(tan) * Mathf.Rad2Deg - PlayerController.HeadRotation.y, 0);
			}
			return new Vector3(90, 0 - MathU.Atan(tan) * Mathf.Rad2Deg - PlayerController.HeadRotation.y, 0);
		}

		/// <summary>
		/// Only non-stub chunks that can be rented or are already rented by this player count.
		/// Distance is Manhattan, measured from the player's block to the world position at offset
		/// (8, player Y, 8) inside the chunk. A strict comparison keeps the first chunk found on
		/// ties, scanning X outermost. Returns null when none qualify.
		/// </summary>
		private Vector2i? FindClosestRentableChunkPos()
		{
			Vector2i? closestPos = null;
			int localDistance, minDistance = Int32.MaxValue;
			for (int i = Map.MinChunk.X; i <= Map.MaxChunk.X; ++i)
			{
				for (int j = Map.MinChunk.Z; j <= Map.MaxChunk.Z; ++j)
				{
					IChunk chunk = Map.GetChunk(new Vector2i(i, j));
					if (chunk.IsStub)
					{
						continue;
					}
					if (chunk.RentStatus != ChunkRentStatus.AvailableForRent && chunk.RentStatus != ChunkRentStatus.RentedByCurrentPlayer)
					{
						continue;
					}
					localDistance = Vector2i.ManhattanDistance((Vector2i)PlayerController.Position3I,
						(Vector2i)Chunk.ToWorldPosition(chunk.Position, 8, PlayerController.Position3I.Y, 8));
					if (minDistance > localDistance)
					{
						closestPos = chunk.Position;
						minDistance = localDistance;
					}
				}
			}
			return closestPos;
		}

		protected override void ProcessEventServiceOnMapRejoined(pPlayerInfo playerInfo, List<pChunkPosition> pChunkPositions, long tick)
		{
			base.ProcessEventServiceOnMapRejoined(playerInfo, pChunkPositions, tick);
			// After a rejoin, the first hotbar entry becomes the current item slot.
			PlayerController.SetCurrentItemSlot(PlayerController.InventoryController.Inventory.HotBar[0]);
		}

		private void ShowChangesRollbackDialog()
		{
			// Requires the warning option, a rentable map and no earlier showing; if the option is
			// off the flag is never cleared.
			if (OptionsService.Options.ChangesRollbackWarningAlwaysShow && _firstChangedChunk && ProtocolSettings.IsMapRentable)
			{
				WindowsService.DialogCheckboxWindowController.Closed += ChangesRollbackDialogClosed;
				// The last TTL text is passed in, so it is null if no changedBlock position update
				// has happened yet.
				WindowsService.DialogCheckboxWindowController.ShowChangesRollbackDialog(_currentTtlValue);
				SetControlsState(false);
				_firstChangedChunk = false;
			}
		}

		private void ChangesRollbackDialogClosed(WindowButtonType windowButtonType, bool checkboxValue)
		{
			WindowsService.DialogCheckboxWindowController.Closed -= ChangesRollbackDialogClosed;
			// Ticking the checkbox disables this warning from now on; the block highlight is
			// cleared whichever button was pressed.
			OptionsService.SetChangesRollbackWarningAlwaysShow(!checkboxValue);
			BlockInteractionController.HighlightBlock(false, Vector2.zero);
			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					// Opening the rent window leaves controls disabled here.
					_hudController.ShowRentChunkWindow(false);
					break;
				case WindowButtonType.Negative:
				case WindowButtonType.Neutral:
					SetControlsState(true);
					break;
				default:
					throw new ArgumentOutOfRangeException("windowButtonType");
			}
		}

		protected override void Subscribe()
		{
			// The HUD rent handlers and rent result events are attached before base.Subscribe
			// runs.
			_hudController.RentChunkDisplayed += HUDControllerOnRentChunkDisplayed;
			_hudController.RentChunksClicked += HUDControllerOnRentChunksClicked;
			_hudController.RentedChunkTitleChanged += HUDControllerOnRentedChunkTitleChanged;
			_hudController.RemoveChunkRent += HUDControllerOnRemoveChunkRent;
			_hudController.HighlightChunkClicked += HudControllerOnHighlightChunkClicked;
			ProcessEventService.RentChunksSucceeded += ProcessEventServiceOnRentChunksSucceeded;
			ProcessEventService.RentChunksFailed += ProcessEventServiceOnRentChunksFailed;
			OptionsService.ChangeTimeAutoHideMyChunks += OptionsServiceOnChangeTimeAutoHideMyChunks;
			OptionsService.ChangeEnableAutoHighlightMyChunks += OptionsServiceOnChangeEnableAutoHighlightMyChunks;
			base.Subscribe();
		}

		private void OptionsServiceOnChangeEnableAutoHighlightMyChunks()
		{
			// Both option handlers copy the current option value into MapController, matching the
			// values set in the constructor.
			MapController.EnableAutoHighlightMyChunks = OptionsService.Options.EnableAutoHighlightMyChunks;
		}

		private void OptionsServiceOnChangeTimeAutoHideMyChunks()
		{
			MapController.TimeAutoHideMyChunks = OptionsService.Options.HighlightRentedChunks;
		}

		protected override void TeleportServiceOnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
		{
			// AllChunkLoaded queues the look-radius check for rented chunks, and FirstChunkLoaded
			// queues the nearby-ownership check; other states add nothing. The base handler always
			// runs afterward, and the queued work runs later on the main thread.
			switch (teleportChunkLoadState)
			{
				case TeleportChunkLoadState.AllChunkLoaded:
					ThreadController.AddTaskToMainThread(MapController.CheckWhetherRentedChunksIntoLookRadius);
					break;
				case TeleportChunkLoadState.FirstChunkLoaded:
					ThreadController.AddTaskToMainThread(MapController.CheckWhetherNearbyChunksAreMine);
					break;
			}
			base.TeleportServiceOnAllRequestedChunksLoaded(teleportChunkLoadState);
		}

		protected override void TeleportServiceOnTeleportFailed(ActionError actionError)
		{
			// A private-chunk refusal gets its own dialog and skips the base failure handling;
			// every other error goes to the base.
			if (actionError == ActionError.PRIVATE_CHUNK_RESTRICTION)
			{
				WindowsService.DialogWindowController.Closed += PrivateChunkRestrictionOnTeleportDialogOnClosed;
				WindowsService.DialogWindowController.ShowPrivateChunkRestrictionOnTeleport();
				return;
			}
			base.TeleportServiceOnTeleportFailed(actionError);
		}

		private void PrivateChunkRestrictionOnTeleportDialogOnClosed(WindowButtonType buttonType)
		{
			WindowsService.DialogWindowController.Closed -= PrivateChunkRestrictionOnTeleportDialogOnClosed;
			// Positive starts arrow guidance to the closest editable chunk; the other two buttons
			// only restore controls.
			switch (buttonType)
			{
				case WindowButtonType.Positive:
					ShowDirectionArrowToClosestFreeChunk();
					SetControlsState(true);
					break;
				case WindowButtonType.Negative:
				case WindowButtonType.Neutral:
					SetControlsState(true);
					break;
				default:
					throw new ArgumentOutOfRangeException("buttonType", buttonType, null);
			}
		}

		protected override void TeleportServiceOnTeleportSucceeded(pMapPosition mapPosition)
		{
			base.TeleportServiceOnTeleportSucceeded(mapPosition);
			// A successful teleport ends any arrow guidance, since the player now stands somewhere
			// else.
			if (DirectionArrowIsShown())
			{
				DirectionArrowController.Close(false);
			}
		}

		protected override ProcessBlockResult UserInputServiceOnBuild(Vector2 fingerPosition)
		{
			ProcessBlockResult processBlockResult = base.UserInputServiceOnBuild(fingerPosition);
			// Only a successful build can trigger the one-time rollback warning; the result is
			// returned unchanged.
			if (processBlockResult == ProcessBlockResult.Success)
			{
				ShowChangesRollbackDialog();
			}
			return processBlockResult;
		}

		private void HudControllerOnHighlightChunkClicked(bool enableHighlighting)
		{
			MapController.HighlightPlayersRentedChunks(enableHighlighting);
		}

		private void ProcessEventServiceOnRentChunksFailed(ActionError actionError)
		{
			// Four rent errors map to specific messages; any other error throws from inside this
			// event handler.
			switch (actionError)
			{
				case ActionError.INSUFFICIENT_FUNDS:
					WindowsService.MessageWindowController.ShowInsufficientFundsErrorMessage();
					break;
				case ActionError.SPAWN_ZONE_RESTRICTION:
					WindowsService.MessageWindowController.ShowSpawnZoneRentRestrictionError();
					break;
				case ActionError.FORBIDDEN_RENT_ZONE:
					WindowsService.MessageWindowController.ShowForbiddenRentZoneError();
					break;
				case ActionError.PRIVATE_CHUNK_RESTRICTION:
					WindowsService.MessageWindowController.ShowPrivateChunkRestrictionError();
					break;
				default:
					throw new ArgumentException("Action Error type not expected: " + actionError);
			}
		}

		private void ProcessEventServiceOnRentChunksSucceeded()
		{
			// The HUD is updated first, then highlights and ownership checks are refreshed so the
			// new chunks show as the player's, and the option is set so the account is marked as
			// having rented.
			_hudController.ProcessRentChunkSucceededEvent();
			MapController.RehighlightPlayersRentedChunks();
			MapController.CheckWhetherNearbyChunksAreMine();
			OptionsService.SetHadEverRentedChunk(true);
		}

		private void HUDControllerOnRentChunksClicked(int days, List<Vector2i> chunkPositions)
		{
			// An empty selection or a zero-day rental is logged as an error and never sent to the
			// server.
			if (chunkPositions.Count == 0)
			{
				SLogger.LogError(SLogger.LogComponents.Errors, "Tried to send empty chunk list for rent!");
				return;
			}
			if (days == 0)
			{
				SLogger.LogError(SLogger.LogComponents.Errors, "Tried to rent chunks for 0 days!");
				return;
			}
			ProcessActionService.RentChunks(days, chunkPositions);
		}

		private void HUDControllerOnRentChunkDisplayed()
		{
			MapController.EnableChunkletsRenderer(true);
		}

		protected override ProcessBlockResult UserInputServiceOnDig(Vector2 fingerPosition, DigEventArgs digEventArgs)
		{
			// Same handling as UserInputServiceOnBuild: only a successful dig can show the
			// rollback warning.
			ProcessBlockResult processBlockResult = base.UserInputServiceOnDig(fingerPosition, digEventArgs);
			if (processBlockResult == ProcessBlockResult.Success)
			{
				ShowChangesRollbackDialog();
			}
			return processBlockResult;
		}

		protected override void UserInputServiceOnFlyModeSet(bool isFlying)
		{
			// The option is saved before the base applies fly mode, and the constructor reads it
			// back on the next start.
			OptionsService.SetIsFlying(isFlying);
			base.UserInputServiceOnFlyModeSet(isFlying);
		}

		protected override void RentableCheckerOnUpdatedChunkMetadata(IChunk chunk)
		{
			base.RentableCheckerOnUpdatedChunkMetadata(chunk);
			// After the base updates metadata, the HUD refreshes this chunk's rentability display.
			_hudController.RefreshChunkRentability(chunk);
		}

		protected override void MapControllerOnAllRequestedChunksLoadedAfterRestoreSession(TeleportChunkLoadState teleportChunkLoadState)
		{
			// Any state other than AllChunkLoaded returns early, so the base handler is skipped
			// for partial loads.
			if (teleportChunkLoadState != TeleportChunkLoadState.AllChunkLoaded)
			{
				return;
			}
			base.MapControllerOnAllRequestedChunksLoadedAfterRestoreSession(teleportChunkLoadState);
			// Queued on the main thread: re-checks rented chunks in view, rebuilds the current
			// item from its slot, and resends ChangeItem when an item is held so the server gets
			// the held item again.
			ThreadController.AddTaskToMainThread(() =>
			{
				MapController.CheckWhetherRentedChunksIntoLookRadius();
				PlayerController.InitializeCurrentItem(PlayerController.CurrentItemSlot);
				if (PlayerController.CurrentItem != null)
				{
					ProcessActionService.HandAction(ActionType.ChangeItem, PlayerController.CurrentItem.Item.Id, PlayerController.CurrentItem.ItemDamage);
				}
			});
		}

		protected override void MapControllerOnInitialBuildChunksCompleted()
		{
			// FPS stats are reset on every initial build, but recording starts only when the
			// configured interval is positive.
			AverageFps.Reset();
			if (OptionsService.Options.AverageFPSInterval > 0)
			{
				AverageFps.StartRecord();
			}
			PlayerController.Initialize(true);
			base.MapControllerOnInitialBuildChunksCompleted();
		}

		protected override bool CheckOnEntityClicked(Vector2 fingerPosition, bool sendAction = false)
		{
			// Creative mode treats no tap as an entity click.
			return false;
		}

		protected override bool CheckIntersectionBetweenBlockAndEnemies(Vector2 fingerPosition)
		{
			// There are no enemies to block building or digging in creative mode, so this check
			// never blocks.
			return false;
		}

		private void AccountOnChunkExpiring(IRentedChunk rentedChunk, bool expired)
		{
			// The whole handler is queued to the main thread. Only an expired chunk has its
			// rentability recomputed and highlights refreshed; both cases show a notification and
			// a chat line built from red's hex value and the chunk title.
			ThreadController.AddTaskToMainThread(() =>
			{
				if (expired)
				{
					IChunk chunk = Map.GetChunk(rentedChunk.Position);
					SetChunkRentabilityType(chunk);
					MapController.RehighlightPlayersRentedChunks();
				}
				_hudController.ShowNotification(expired ? ChunkRent.Expired : ChunkRent.Expiring);
				_hudController.AddChatMessage(ChatMessageType.System, PlayerController.Id, "Admin",
					string.Format(expired ? ChunkRent.ChatExpired : ChunkRent.ChatExpiring, Color.red.ToHex(), rentedChunk.Title));
			});
		}

		public override void RejoinMap(pPlayerInfo playerInfo, List<pChunkPosition> pChunkPositions, long tick)
		{
			// Unlike the join path, the base rejoin runs first and the inventory is built
			// afterward.
			base.RejoinMap(playerInfo, pChunkPositions, tick);
			CreatePlayerInventory(null, playerInfo.hotbar);
			PlayerController.Health = 20;
		}

		public override IList<Uniject.Interface.IReleasable> Release()
		{
			// Detaches the constructor's and Subscribe's server, account, options and map handlers
			// before the base release; the map handlers use the same rentable check as the
			// constructor.
			ProcessEventService.SetChunkTitleFailed -= ProcessEventServiceOnSetChunkTitleFailed;
			ProcessEventService.SetChunkTitleSucceeded -= ProcessEventServiceOnSetChunkTitleSucceeded;
			ProcessEventService.RentChunksSucceeded -= ProcessEventServiceOnRentChunksSucceeded;
			ProcessEventService.RentChunksFailed -= ProcessEventServiceOnRentChunksFailed;
			Account.ChunkExpiring -= AccountOnChunkExpiring;
			if (ProtocolSettings.IsMapRentable)
			{
				MapController.RentedChunksInLookRadiusChanged -= MapControllerOnRentedChunksInLookRadiusChanged;
				MapController.HighlightPlayerRentedChunksChanged -= MapControllerOnHighlightPlayerRentedChunksChanged;
			}
			OptionsService.ChangeTimeAutoHideMyChunks -= OptionsServiceOnChangeTimeAutoHideMyChunks;
			OptionsService.ChangeEnableAutoHighlightMyChunks -= OptionsServiceOnChangeEnableAutoHighlightMyChunks;
			return base.Release();
		}

		private void HUDControllerOnTeleportToChunk(Vector2i chunkPos)
		{
			// The action is kept so it can be repeated later. IgnoreTimeLimit is set only by the
			// rewarded-ad retry and is cleared after the call.
			LastTeleportAction = () =>
			{
				TeleportService.TeleportToChunk(chunkPos, IgnoreTimeLimit);
				ConnectionService.ProcessSpinnerInterrupt();
				IgnoreTimeLimit = false;
			};
			// The stored action runs once immediately, and LastTeleportAction keeps it so the same
			// teleport can be replayed later.
			LastTeleportAction();
		}

		private void HUDControllerOnTeleportToSpawn()
		{
			// Same pattern as HUDControllerOnTeleportToChunk, but the target is the spawn point.
			LastTeleportAction = () =>
			{
				TeleportService.TeleportToSpawn(IgnoreTimeLimit);
				ConnectionService.ProcessSpinnerInterrupt();
				IgnoreTimeLimit = false;
			};
			LastTeleportAction();
		}
		#endregion
	}
}
