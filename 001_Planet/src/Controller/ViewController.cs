using System.Collections.Generic;
using Planet.View;
using Uniject.Interface;

namespace Planet.Controller
{
    /// <summary>
    /// Base of the controllers that drive one view: showing and closing go to the view. Release
    /// returns an empty list; a controller that owns its view adds the view itself.
    /// </summary>
    public abstract class ViewController : IViewController
    {
        protected ViewController(IView view)
        {
            View = view;
            // The view follows the current language from its first show on.
            view.Initialize();
        }

        public IView View { get; private set; }

        public virtual bool IsShown
        {
            get { return View != null && View.IsShown; }
        }

        /// <summary>
        /// A view that isn't shown, or never was, has nothing to close.
        /// </summary>
        public virtual void Close(bool forcibly = false)
        {
            if (View.IsShown)
            {
                View.Close();
            }
        }

        public virtual void ShowView()
        {
            View.Show();
        }

        public virtual IList<IReleasable> Release()
        {
            return new List<IReleasable>();
        }
    }
}
