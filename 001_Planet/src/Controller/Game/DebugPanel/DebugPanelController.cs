/*
 * Shows thread-queue statistics in a debug panel, refreshed once a second while it is visible. In
 * debug builds the constructor creates a one-second timer, ShowView starts it and Close stops it.
 * Each tick queues a view update onto the main thread. Outside debug builds the constructor,
 * ShowView and Close return early.
 */
namespace Planet.Controller.Game.DebugPanel {
	using Planet.Enums.Thread;
	using Planet.View.Game.DebugPanelView;
	using System;
	using System.Timers;
	using UnityEngine;

	internal class DebugPanelController : ViewController, IDebugPanelController {
		private readonly IThreadController _threadController;
		private readonly Timer _timer;
		private readonly IDebugPanelView _view;

		public DebugPanelController(IDebugPanelView view, IThreadController threadController) : base(view) {
			_view = view;
			if (!Debug.isDebugBuild) {
				return;
			}

			_threadController = threadController;
			_timer = new Timer(1000);
			_timer.Elapsed += TimerOnElapsed;
		}

		public override void Close(bool forcibly = false) {
			if (!Debug.isDebugBuild) {
				return;
			}

			_timer.Stop();
			base.Close();
		}

		public override void ShowView() {
			if (!Debug.isDebugBuild) {
				return;
			}

			_timer.Start();
			base.ShowView();
		}

		/// <summary>
		/// The timer raises this on a thread other than the main one, so the counts are read and
		/// the view updated inside a task queued to the main thread.
		/// </summary>
		private void TimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs) {
			_threadController.AddTaskToMainThread(() => {
				_view.Update(_threadController.TasksCount,
					_threadController.MainThreadQueue[0].Count,
					_threadController.MainThreadQueue[1].Count,
					_threadController.TasksCountByPriority(Priority.Highest),
					_threadController.TasksCountByPriority(Priority.High),
					_threadController.TasksCountByPriority(Priority.Normal));
			});
		}
	}
}
