using Planet.Tools.NGUIExtensions;
using Planet.View.Game.HUD.FPS;

namespace Planet.Controller.Game.HUD.FPS
{
    /// <summary>
    /// The frame rate counter on the HUD; the view counts the frames while it is shown.
    /// </summary>
    public class FPSController : ViewController, IFPSController
    {
        private readonly IFPSView _view;

        public FPSController(IFPSView view) : base(view)
        {
            _view = view;
        }

        public UISprite Widget
        {
            get { return _view.Widget; }
        }

        public void SetAnchor(AnchorAdvanced anchorAdvanced)
        {
            _view.SetAnchor(anchorAdvanced);
        }
    }
}
