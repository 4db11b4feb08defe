/*
 * Lets the user pick a color with three RGB sliders, or get a random one by clicking the preview
 * sprite. Every change is written to _color and then goes through the private SetColor. SetColor
 * pushes the value back to the preview and to all three sliders and raises ColorChanged, so the
 * sliders, the preview and the event stay in step.
 */
using System;
using Planet.Tools.Extensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared
{
    public class ColorPicker : TestableComponent {
        [Specify("BlueSlider")] private UISlider _blueSlider;

        private Color _color = Color.white;

        [Specify("ColorPreviewSpite")] private UISprite _colorPreviewSpite;

        [Specify("GreenSlider")] private UISlider _greenSlider;

        [Specify("RedSlider")] private UISlider _redSlider;

        public ColorPicker(TestableGameObject obj) : base(obj)
        {
            // The first sync runs before any slider handlers are attached, and nothing can have
            // subscribed to ColorChanged yet, so the event raised here reaches no one.
            SetColor();
            EventDelegate.Add(_redSlider.onChange, RedSliderOnChange);
            EventDelegate.Add(_greenSlider.onChange, GreenSliderOnChange);
            EventDelegate.Add(_blueSlider.onChange, BlueSliderOnChange);
            UIEventListener.Get(_colorPreviewSpite.gameObject).onClick += go => ColorPreviewSpriteOnClick();
        }

        public Color Color
        {
            get { return _color; }
        }

        private void BlueSliderOnChange()
        {
            // UIProgressBar.current is the bar whose change is being reported; only the blue
            // channel is replaced, and alpha keeps its value.
            _color.b = UIProgressBar.current.value;
            SetColor();
        }

        private void ColorPreviewSpriteOnClick()
        {
            _color = new Color(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value, 1.0f);
            SetColor();
        }

        private void GreenSliderOnChange()
        {
            _color.g = UIProgressBar.current.value;
            SetColor();
        }

        private void RedSliderOnChange()
        {
            _color.r = UIProgressBar.current.value;
            SetColor();
        }

        public event Action<Color> ColorChanged;

        private void OnColorChanged()
        {
            if (ColorChanged != null)
            {
                ColorChanged(Color);
            }
        }

        private void SetColor()
        {
            _colorPreviewSpite.color = Color;
            _redSlider.value = Color.r;
            _greenSlider.value = Color.g;
            _blueSlider.value = Color.b;
            OnColorChanged();
        }

        public void SetColor(Color color)
        {
            // Alpha is kept exactly as the caller gives it, because the sliders cover only red,
            // green and blue.
            _color = color;
            SetColor();
        }
    }
}
