/*
 * Runs the map window. Show builds one pooled drop-down item per spawn zone, picks a default zone
 * by locale, and then hands the position and items to the view. Results go out through Closed as a
 * button type and optional coordinates: Positive with teleport coordinates, Neutral for the home
 * button, and Negative with no coordinates on a normal close. When the view is destroyed, its last
 * valid coordinates are saved to options. Finger gestures on the map are switched off while a
 * modal window is over it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Service.Options;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Game.Windows.MapViewWindow;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject.Interface;

namespace Planet.Controller.Game.Windows.MapWindow
{
  public class MapWindowController : OffsettableViewController, IMapWindowController
  {
    private readonly IPoolableFactory<ISpawnZoneDropDownItem> _dropDownItemFactory;
    private readonly IOptionsService _optionsService;
    private readonly ISetupProtocolSettings _setupProtocolSettings;
    private readonly IMapWindowView _view;
    private Action<WindowButtonType, Vector2i?> _closed;

    public MapWindowController(IMapWindowView view,
                               IViewStack viewStack,
                               IOptionsService optionsService,
                               Controller.Shared.AdsTools.IAdsToolsController adsToolsController,
                               ISetupProtocolSettings setupProtocolSettings,
                               IPoolableFactory<ISpawnZoneDropDownItem> dropDownItemFactory) : base(viewStack,
                                                                                                    adsToolsController,
                                                                                                    view)
    {
      _dropDownItemFactory = dropDownItemFactory;
      _view = view;
      _optionsService = optionsService;
      _setupProtocolSettings = setupProtocolSettings;
      _view.TeleportButtonClick += ViewOnTeleportButtonClick;
      _view.HomeButtonClick += ViewOnHomeButtonClick;
      _view.Destroyed += ViewOnDestroyed;
      _view.SetLastMapPosition(optionsService.Options.LastMapPosition);
    }

    public event Action<WindowButtonType, Vector2i?> Closed
    {
      // Adding a handler drops any earlier ones, so only the newest subscriber is notified.
      add
      {
        _closed = null;
        _closed += value;
      }
      remove => _closed -= value;
    }

    public void Show(Vector2i position, string teleportButtonText, MapType mapType)
    {
      var dropDownItems =
        new List<IDropDownItem<protocol.pSpawnZone>>(_setupProtocolSettings.SpawnZones.Count);
      // Puts every earlier item back into the pool before new ones are created, so repeated Show
      // calls reuse items.
      _dropDownItemFactory.PutAll();
      foreach (var zone in _setupProtocolSettings.SpawnZones)
      {
        var spawnZone = _dropDownItemFactory.Create();
        // The country prefix comes from the zone's first listed language.
        var countryPrefix = Tools.Tools.GetCountryPrefix(zone.language[0]);
        spawnZone.Initialize(_view.DropDownTransform, zone, zone.name, countryPrefix);
        dropDownItems.Add(spawnZone);
      }

      ShowView();
      // Chooses the first zone whose languages include the current locale prefix, and otherwise
      // the first zone in the list.
      var defaultZone =
        _setupProtocolSettings.SpawnZones.FirstOrDefault(p => p.language.Contains(Tools.Tools.GetLocalePrefix())) ??
        _setupProtocolSettings.SpawnZones[0];
      // A zero position on the first start of the application is replaced by the default zone's
      // center, using its x and z.
      if (position == Vector2i.Zero && _optionsService.Options.IsApplicationStartedFirstTime)
      {
        position = new Vector2i(defaultZone.center.x, defaultZone.center.z);
      }

      _view.Initialize(position, teleportButtonText, mapType, dropDownItems, defaultZone);
    }

    public override void Close(bool forcibly = false)
    {
      base.Close(forcibly);
      if (!forcibly)
      {
        OnClosed();
      }
    }

    private void ViewOnDestroyed()
    {
      _optionsService.SetLastMapPosition(_view.LastCorrectCoordinates);
    }

    private void ViewOnHomeButtonClick()
    {
      // The base Close is used so that the override does not also send the Negative result; only
      // Neutral is reported.
      base.Close(false);
      OnClosed(WindowButtonType.Neutral);
    }

    private void ViewOnTeleportButtonClick(Vector2i? coords)
    {
      base.Close(false);
      OnClosed(WindowButtonType.Positive, coords);
    }

    public override void OnModalWindowClosed()
    {
      // Gestures come back once the modal window closes, and are blocked while one is shown so map
      // dragging does not pass through it.
      _view.ProcessFingerGestures = true;
      base.OnModalWindowClosed();
    }

    public override void OnModalWindowShown()
    {
      _view.ProcessFingerGestures = false;
      base.OnModalWindowShown();
    }

    protected override void OnEscapePressed()
    {
      Close();
    }

    private void OnClosed(WindowButtonType buttonType = WindowButtonType.Negative, Vector2i? position = null)
    {
      _closed?.Invoke(buttonType, position);
    }
  }
}
