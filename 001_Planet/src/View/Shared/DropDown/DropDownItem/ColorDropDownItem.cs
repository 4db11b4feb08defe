/*
 * A drop-down item that can switch its background to a fixed grey and back again, remembering the
 * color it had before the switch.
 */
using Uniject;
using UnityEngine;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    internal abstract class ColorDropDownItem<T> : DropDownItem<T>, IColorDropDownItem<T>
    {
        private readonly Color _lightColor = new Color(0.4f, 0.4f, 0.4f);

        private Color _darkColor;
        private bool _isLight;

        protected ColorDropDownItem(TestableGameObject obj) : base(obj)
        {
        }

        public Color DarkColor
        {
            get { return _isLight ? _darkColor : BackgroundColor; }
        }

        public Color LightColor
        {
            get { return _lightColor; }
        }

        public void SetLightBackgroundColor(bool isLight)
        {
            Color darkColor = DarkColor;
            if (!_isLight)
            {
                // The color is saved only when leaving the dark state. For example, with a red
                // background, true saves red and shows grey; a second true keeps red saved; false
                // restores red.
                _darkColor = darkColor;
            }
            BackgroundColor = isLight ? LightColor : darkColor;
            _isLight = isLight;
        }
    }
}
