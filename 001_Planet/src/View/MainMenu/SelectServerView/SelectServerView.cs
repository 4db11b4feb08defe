/*
 * Lists the servers the client knows as buttons in a grid. On a click, it stores the known list in
 * the options, points the last global game type at the chosen server and closes. Show adds a
 * button only for an address that has none yet, so buttons from earlier showings stay and are
 * reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Enums;
using Planet.Enums.LangResources;
using Planet.Model.Options;
using Planet.Service.Options;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.MainMenu.SelectServerView
{
    /// <summary>
    /// A title and a button for each server the client knows: the game types' servers, then those
    /// known from earlier choices (kept in the options' AkkaServerAddresses). A click points the
    /// current game type at that server, keeps the list in the options, closes the view and raises
    /// ServerSelectionCompleted.
    /// </summary>
    public class SelectServerView : InteractableView, ISelectServerView
    {
        [Specify]
        private UIWidget _widget;
        [Specify("Servers")]
        private UIGrid _servers;
        [Specify("Title/Label")]
        private UILabel _title;

        private readonly IOptionsService _optionsService;
        /// <summary>
        /// One button per address. Lookups rely on Couple's equality, the same equality Distinct
        /// uses in KnownServers.
        /// </summary>
        private readonly Dictionary<Couple<string, int>, UIButtonAdv> _buttons = new Dictionary<Couple<string, int>, UIButtonAdv>();

        public SelectServerView([Resource("Prefabs/View/MainMenu/SelectServer", ScenePath = "UI Root/MainMenu")] TestableGameObject obj,
            IUIRootInheritor rootInheritor, IOptionsService optionsService)
            : base(obj)
        {
            _optionsService = optionsService;
            _widget.SetAnchor(rootInheritor.Transform);
        }

        public event Action ServerSelectionCompleted;

        private List<Couple<string, int>> KnownServers
        {
            // Built-in servers come first, then stored ones, with duplicates dropped. For example,
            // built-ins a:1 and b:2 with stored b:2 and c:3 give a:1, b:2, c:3.
            get { return Constants.GetServerAddresses().Concat(_optionsService.Options.AkkaServerAddresses).Distinct().ToList(); }
        }

        public override void Show()
        {
            foreach (var address in KnownServers)
            {
                if (_buttons.ContainsKey(address))
                {
                    continue;
                }
                var row = new GameObject(string.Format("{0}:{1}", address.First, address.Second));
                row.transform.parent = _servers.transform;
                var button = row.AddComponent<UIButtonAdv>();
                button.Text = row.name;
                // A copy for the handler, so each button selects its own address.
                var chosen = address;
                button.Clicked += () => Select(chosen);
                _buttons.Add(address, button);
            }
            // Asks the grid to lay out the rows again, new ones included.
            _servers.repositionNow = true;
            _title.text = LangTable.Get("ChangeServer", "MainMenu");
            base.Show();
        }

        public override IList<IReleasable> Release()
        {
            ServerSelectionCompleted = null;
            return base.Release();
        }

        /// <summary>
        /// Stores and saves the whole known list, built-ins included, before setting the chosen
        /// address for the last game type and closing.
        /// </summary>
        private void Select(Couple<string, int> address)
        {
            ((IEditableOptions)_optionsService.Options).SetAkkaServerAddress(KnownServers);
            _optionsService.Save();
            Constants.SetServerAddress(address, _optionsService.Options.LastGlobalGameType);
            Close();
            var handler = ServerSelectionCompleted;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
