/*
 * Root view of the toolbox, loaded from its prefab under the game UI and made active as soon as it
 * is constructed.
 */
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Game.Toolbox
{
    internal class ToolboxView : View, IToolboxView
    {
        public ToolboxView([Resource("Prefabs/View/Game/Toolbox/Toolbox", ScenePath = "UI Root/Game")] TestableGameObject obj)
            : base(obj)
        {
            obj.SetActive(true);
        }
    }
}
