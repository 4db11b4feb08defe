/*
 * Tracks one teleport from request to completion. Each Teleport method sends the request through
 * the action service and calls StartTeleport, which mutes audio, shows the teleport spinner,
 * listens for the map controller's chunk-load signal and sets IsTeleporting. A server failure
 * undoes that state, and so do a spinner interruption or a remote logout. Success only relays the
 * new position, and FinishTeleport clears the state. In survival games the chunk, nearest-chunk
 * and spawn teleports report a problem and fail instead of contacting the server.
 */
using System;
using System.Collections.Generic;
using Planet.Controller;
using Planet.Controller.Audio;
using Planet.Controller.Map;
using Planet.Controller.Shared.Spinner;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Model.Options;
using Planet.Service.Network;
using Planet.Tools;
using Planet.Tools.Map;
using protocol;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Service.Map
{
	public class TeleportService : ITeleportService, IReleasable
	{
		#region Constructors
		
		public TeleportService(IProcessEventService processEventService, IProcessActionService processActionService, IMapController mapController, IOptions options, IAudioController audioController,
			ISpinnerController spinnerController, IThreadController threadController)
		{
			_processEventService = processEventService;
			_processActionService = processActionService;
			_mapController = mapController;
			_options = options;
			_audioController = audioController;
			_spinnerController = spinnerController;
			_threadController = threadController;

			_spinnerController.Interrupted += SpinnerControllerOnInterrupted;

			processEventService.TeleportFailed += ProcessEventServiceOnTeleportFailed;
			processEventService.TeleportSucceeded += ProcessEventServiceOnTeleportSucceeded;

			processEventService.RemoteLogout += ProcessEventServiceOnRemoteLogout;
		}

		#endregion
		
		#region Public properties

		/// <summary>
		/// Raised for the first-chunk and all-chunks load states while a teleport is listening to
		/// the map controller.
		/// </summary>
		public event Action<TeleportChunkLoadState> AllRequestedChunksLoaded;

		public event Action<ActionError> TeleportFailed;

		public event Action<pMapPosition> TeleportSucceeded;

		public bool IsTeleporting { get; private set; }

		/// <summary>
		/// Bounds of the current map type; an unlisted type logs an error and falls back to the
		/// Original rectangle.
		/// </summary>
		public Rect MapRect
		{
			get
			{
				switch (_options.LastMapType)
				{
					case MapType.Original:
						return new Rect(-298f, -498f, 715f, 636f);
					case MapType.Islands:
						return new Rect(-486, -345f, 892f, 587f);
					default:
						SLogger.LogError("Add Rect for new type!");
						return new Rect(-298f, -498f, 715f, 636f);
				}
			}
		}
		
		#endregion

		#region Public methods

		/// <summary>
		/// Ends a teleport: it stops listening for chunk loads and clears IsTeleporting, but it
		/// does not change the audio state.
		/// </summary>
		public void FinishTeleport()
		{
			_mapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoaded;

			IsTeleporting = false;
		}

		/// <summary>
		/// Runs the action only when nothing is subscribed to AllRequestedChunksLoaded; when a
		/// subscriber is present, the action is skipped.
		/// </summary>
		public void ForceSubscribe(Action action)
		{
			if (AllRequestedChunksLoaded == null)
			{
				action.Invoke();
			}
		}

		/// <summary>
		/// Detaches from the spinner and the event service and drops the action service and map
		/// controller references, which is why InterruptTeleport checks for a null map controller.
		/// There are no child releasables, so it returns null.
		/// </summary>
		public IList<IReleasable> Release()
		{
			_spinnerController.Interrupted -= SpinnerControllerOnInterrupted;

			_processEventService.TeleportFailed -= ProcessEventServiceOnTeleportFailed;
			_processEventService.TeleportSucceeded -= ProcessEventServiceOnTeleportSucceeded;

			_processEventService.RemoteLogout -= ProcessEventServiceOnRemoteLogout;

			_processActionService = null;
			_mapController = null;
			
			return null;
		}

		#region Map

		public void TeleportToNearestRentableChunk(Vector2i? chunkPos, bool? needsModifiableChunk, bool ignoreTimeLimit = false)
		{
			if (_options.LastGameType == "survival")
			{
				SLogger.Log(SLogger.LogComponents.Errors, "Try to teleport to nearest rentable chunk");
				ProblemReportSender.ReportAProblem("Try to teleport to nearest rentable chunk");

				// StartTeleport runs first so the queued failure handler has state to undo: audio
				// comes back on, the load listener is removed and the spinner closes.
				StartTeleport();
				// The failure goes to the main-thread task queue with TOO_MANY_REQUESTS as the
				// error.
				_threadController.AddTask(() => ProcessEventServiceOnTeleportFailed(ActionError.TOO_MANY_REQUESTS), Priority.MainThread);
			}
			else
			{
				_processActionService.TeleportAction(chunkPos, needsModifiableChunk, ignoreTimeLimit);
				StartTeleport();
			}
		}

		public void TeleportToChunk(Vector2i chunkPos, bool ignoreTimeLimit = false)
		{
			if (_options.LastGameType == "survival")
			{
				SLogger.Log(SLogger.LogComponents.Errors, "Try to teleport to chunk position " + chunkPos);
				ProblemReportSender.ReportAProblem("Try to teleport to chunk");

				StartTeleport();
				_threadController.AddTask(() => ProcessEventServiceOnTeleportFailed(ActionError.TOO_MANY_REQUESTS), Priority.MainThread);
			}
			else
			{
				_processActionService.TeleportAction(chunkPos, null, ignoreTimeLimit);
				StartTeleport();
			}
		}

		public void TeleportToDirection(pDirection direction)
		{
			_processActionService.TeleportAction(direction);
			StartTeleport();
		}

		public void TeleportToPlayer(long playerId, bool ignoreTimeLimit = false)
		{
			_processActionService.TeleportAction(playerId, ignoreTimeLimit);
			StartTeleport();
		}

		public void TeleportToSpawn(bool ignoreTimeLimit = false)
		{
			if (_options.LastGameType == "survival")
			{
				SLogger.Log(SLogger.LogComponents.Errors, "Try to teleport to spawn");
				ProblemReportSender.ReportAProblem("Try to teleport to spawn");

				StartTeleport();
				_threadController.AddTask(() => ProcessEventServiceOnTeleportFailed(ActionError.TOO_MANY_REQUESTS), Priority.MainThread);
			}
			else
			{
				// The spawn request is sent as a chunk teleport with neither a position nor a
				// modifiable-chunk flag.
				_processActionService.TeleportAction(null, null, ignoreTimeLimit);
				StartTeleport();
			}
		}

		#endregion
		#endregion

		#region Private methods

		/// <summary>
		/// Shared by spinner interruption and remote logout; unlike the failure path, it neither
		/// closes the spinner nor raises TeleportFailed.
		/// </summary>
		private void InterruptTeleport()
		{
			_audioController.Enabled = true;
			IsTeleporting = false;

			// Release nulls the map controller, so an interruption that arrives after release
			// skips the unsubscribe.
			if (_mapController != null)
			{
				_mapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoaded;
			}
		}

		private void MapControllerOnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
		{
			switch (teleportChunkLoadState)
			{
				case TeleportChunkLoadState.AllChunkLoaded:
				case TeleportChunkLoadState.FirstChunkLoaded:
					OnAllRequestedChunksLoaded(teleportChunkLoadState);
					break;
				// This handler does not accept a partial load; it throws instead of notifying.
				case TeleportChunkLoadState.NotAllChunksLoaded:
					throw new NotSupportedException("teleportChunkLoadState");
				default:
					throw new ArgumentOutOfRangeException("teleportChunkLoadState");
			}
		}

		protected virtual void OnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
		{
			var handler = AllRequestedChunksLoaded;
			if (handler != null)
			{
				handler(teleportChunkLoadState);
			}
		}
		
		protected virtual void OnTeleportFailed(ActionError actionError)
		{
			var handler = TeleportFailed;
			if (handler != null)
			{
				handler(actionError);
			}
		}

		private void ProcessEventServiceOnRemoteLogout(pRemoteLogoutReason remoteLogoutReason)
		{
			InterruptTeleport();
		}

		/// <summary>
		/// Undoes everything StartTeleport set and closes the spinner before notifying
		/// TeleportFailed subscribers, so they already see IsTeleporting as false.
		/// </summary>
		private void ProcessEventServiceOnTeleportFailed(ActionError actionError)
		{
			_audioController.Enabled = true;
			_mapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoaded;

			IsTeleporting = false;

			_spinnerController.Close(false);

			OnTeleportFailed(actionError);
		}

		/// <summary>
		/// Only forwards the position; IsTeleporting stays true and the chunk-load listener stays
		/// attached until FinishTeleport runs.
		/// </summary>
		private void ProcessEventServiceOnTeleportSucceeded(pMapPosition pMapPosition)
		{
			var handler = TeleportSucceeded;
			if (handler != null)
			{
				handler(pMapPosition);
			}
		}
		
		private void StartTeleport()
		{
			_audioController.Enabled = false;
			// FinishTeleport, InterruptTeleport or the failure handler removes this subscription,
			// whichever of them ends the teleport.
			_mapController.AllRequestedChunksLoaded += MapControllerOnAllRequestedChunksLoaded;
			

			_spinnerController.Show(WaitingType.Teleporting, 3L);

			IsTeleporting = true;
		}

		private void SpinnerControllerOnInterrupted(WaitingType waitingType)
		{
			InterruptTeleport();
		}
		
		#endregion

		#region Fields
		
		private readonly ISpinnerController _spinnerController;
		private IMapController _mapController;
		private readonly IOptions _options;
		private readonly IAudioController _audioController;
		private readonly IProcessEventService _processEventService;
		private IProcessActionService _processActionService;
		private readonly IThreadController _threadController;
		
		#endregion
	}
}
