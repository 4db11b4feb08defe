/*
 * Gives toolbox windows a shared base. It keeps the window's view, adds that view to the list
 * Release returns, and decides whether banner ads are shown using the ads tools controller.
 */
namespace Planet.Controller.Game.Toolbox.CraftWindow
{
  using Planet.Controller.Shared.AdsTools;
  using Planet.View;
  using Planet.View.Game.Toolbox;
  using Uniject.Interface;

  /// <summary>
  /// Базовый класс контроллера окна для работы с интерфейсом игрока
  /// </summary>
  public class ToolboxWindowController : OffsettableViewController, IToolboxWindowController
  {
    #region Fields

    private readonly IToolboxViewBase _view;

    #endregion

    #region Constructors

    protected ToolboxWindowController(IToolboxViewBase view, IViewStack viewStack, IAdsToolsController adsToolsController)
      : base(viewStack,  adsToolsController, view)
    {
      _view = view;
    }

    #endregion

    #region Properties

    protected bool Initialized { get; set; }

    protected override bool ShowAds
    {
      get
      {
        // True when a banner configuration exists and the base class allows ads. It is also true
        // whenever banner ads are disabled, so with BannerAdsEnabled false the result is true even
        // without a configuration.
        return (AdsToolsController.BannerConfiguration != null && base.ShowAds) || !AdsToolsController.BannerAdsEnabled;
      }
    }

    #endregion

    #region Interface implementations

    #region IReleasable

    public override System.Collections.Generic.IList<IReleasable> Release()
    {
      var result = base.Release();
      result.Add(_view);
      return result;
    }
    #endregion

    #region IToolboxWindowController

    public virtual void Initialize()
    {
      Initialized = true;
    }

    #endregion

    #endregion
  }
}
