/*
 * Wraps a UISlider with a fixed number of steps and a label showing the step number, offset by
 * firstElementValue. Initialize must run before SetValue or any slider movement, because it sets
 * the step size used to turn the 0–1 value into that number. User moves arrive through
 * SliderOnChange and are passed on as Changed with the raw 0–1 value.
 */
using System;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.MainMenu.Options.OptionsItem
{
	internal class SliderOptionsItem : OptionsItem
	{
		#region Fields

		[Specify("Value")]
		private BoxCollider _sliderCollider;
		[Specify("Value/Label")]
		private UILabel _sliderLabel;
		private float _oneStepValue;
		private int _firstElementValue = 1;
		[Specify("Value/Thumb")]
		private BoxCollider _thumbCollider;
		[Specify("Value")]
		private UISlider _value;

		#endregion Fields

		#region Constructors

		public SliderOptionsItem(TestableGameObject obj) : base(obj)
		{
			// This subscribes to the slider's change callback, so every move reaches
			// SliderOnChange.
			EventDelegate.Add(_value.onChange, SliderOnChange);
		}

		#endregion Constructors

		#region Properties

		public override bool Enabled
		{
			get { return base.Enabled; }
			set
			{
				// Switching off both colliders stops the bar and thumb from taking input, and the
				// filled part and thumb are greyed to match.
				base.Enabled = value;
				_sliderCollider.enabled = value;
				_thumbCollider.enabled = value;
				var color = value ? EnabledColor : DisabledColor;
				_value.foregroundWidget.color = color;
				_value.thumb.GetComponent<UISprite>().color = color;
			}
		}

		protected string LabelText
		{
			get { return _sliderLabel.text; }
			set { _sliderLabel.text = value; }
		}

		#endregion Properties

		#region Methods

		public void Initialize(int numberOfSteps, int firstElementValue = 1)
		{
			_value.numberOfSteps = numberOfSteps;
			// With 5 steps this gives 1/4 = 0.25, so the positions are 0, 0.25, 0.5, 0.75 and 1.
			_oneStepValue = 1f / (numberOfSteps - 1);
			_firstElementValue = firstElementValue;
		}

		public event Action<float> Changed;

		public override void SetValue(object value)
		{
			var floatValue = Convert.ToSingle(value);
			_value.value = floatValue;
			// The "#" format rounds to a whole number, so 0.5 with a 0.25 step and first value 1
			// shows "3". A result of 0 prints as an empty string.
			LabelText = ((floatValue / _oneStepValue) + _firstElementValue).ToString("#");
		}

		protected virtual void OnChanged(float value)
		{
			var changed = Changed;
			if (changed != null)
			{
				changed(value);
			}
		}
		protected virtual void SliderOnChange()
		{
			// UIProgressBar.current is the slider raising this callback, so this reads its new
			// value.
			var progressValue = UIProgressBar.current.value;
			LabelText = ((progressValue / _oneStepValue) + _firstElementValue).ToString("#");
			OnChanged(progressValue);
		}

		#endregion Methods
	}
}
