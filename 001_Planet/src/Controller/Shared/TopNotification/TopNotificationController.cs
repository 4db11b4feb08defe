using System.Collections.Generic;
using Planet.View.Shared.TopNotification;
using Uniject.Interface;

namespace Planet.Controller.Shared.TopNotification
{
    /// <summary>
    /// Shows short notifications at the top of the screen one at a time: a notification asked for
    /// while another is showing waits its turn, or replaces it when it is not to be queued.
    /// </summary>
    internal class TopNotificationController : ViewController, ITopNotificationController
    {
        private readonly Queue<KeyValuePair<string, bool>> _queue = new Queue<KeyValuePair<string, bool>>();
        private readonly ITopNotificationView _view;

        public TopNotificationController(ITopNotificationView view)
            : base(view)
        {
            _view = view;
            _view.Complete += ViewOnComplete;
        }

        public void ShowNotification(string notification, bool nguiFont = true, bool enqueue = true, bool sound = true)
        {
            if (enqueue && _view.IsShowingNotification)
            {
                _queue.Enqueue(new KeyValuePair<string, bool>(notification, nguiFont));
                return;
            }
            Show(notification, nguiFont);
        }

        public override IList<IReleasable> Release()
        {
            _view.Complete -= ViewOnComplete;
            _queue.Clear();
            var releasables = base.Release();
            releasables.Add(_view);
            return releasables;
        }

        private void Show(string notification, bool nguiFont)
        {
            ShowView();
            _view.ShowNotification(notification, nguiFont);
        }

        private void ViewOnComplete()
        {
            if (_queue.Count > 0)
            {
                var next = _queue.Dequeue();
                Show(next.Key, next.Value);
                return;
            }
            Close();
        }
    }
}
