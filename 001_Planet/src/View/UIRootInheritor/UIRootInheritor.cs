/*
 * An NGUI root that exposes its own transform and looks up its child Camera and UICamera on first
 * access. Each lookup is then cached for later calls.
 */
namespace Planet.View.UIRootInheritor
{
    using UnityEngine;

    public class UIRootInheritor : UIRoot, IUIRootInheritor
    {
        private Camera _camera;
        private UICamera _uiCamera;

        public Transform Transform
        {
            get { return transform; }
        }

        public Camera Camera
        {
            get { return _camera ?? (_camera = GetComponentInChildren<Camera>()); }
        }

        public UICamera UICamera
        {
            get { return _uiCamera ?? (_uiCamera = GetComponentInChildren<UICamera>()); }
        }
    }
}
