/*
 * Maps a slider position from 0 to 1 onto the entries of an IndexedDictionary, showing the entry's
 * text and exposing its key as Value. Initialize stores the dictionary and sets one slider step
 * per entry. InitByValue turns a key into a slider fraction. A slider move turns the fraction back
 * into an index and raises Changed with that key.
 */
using System;
using Uniject;
using UnityEngine;

namespace Planet.View.MainMenu.Options.OptionsItem
{
	internal class NamedValuesSliderOptionsItem<T> : SliderOptionsItem
	{
		#region Fields

		private IndexedDictionary<T, string> _labelTextDict;

		#endregion Fields
		#region Constructors

		public NamedValuesSliderOptionsItem(TestableGameObject obj) : base(obj)
		{
		}

		#endregion Constructors
		#region Properties

		public T Value { get; private set; }

		#endregion Properties
		public event Action<T> Changed;
		#region Implementation of SliderOptionsItem
		protected override void SliderOnChange()
		{
			UpdateValuesBySliderValue(UIProgressBar.current.value);
			OnChanged(Value);
		}

		#endregion Implementation of SliderOptionsItem

		#region Methods

		private void OnChanged(T value)
		{
			var changed = Changed;
			if (changed != null)
			{
				changed(value);
			}
		}

		#endregion Methods

		#region Implementation of OptionsItem

		public override void SetValue(object value)
		{
			// The base call writes a numeric step label, and UpdateValuesBySliderValue then
			// overwrites it with the entry's text.
			base.SetValue(value);
			var intValue = Convert.ToSingle(value);
			UpdateValuesBySliderValue(intValue);
		}
		public void InitByValue(T value)
		{
			// A negative index is clamped to 0, which selects the first entry; with 5 entries,
			// index 2 gives 2 / 4 = 0.5.
			var index = (float)_labelTextDict.IndexOfKey(value);
			var texturePackIndex = MathU.Max(0f, index) / (_labelTextDict.Count - 1);
			SetValue(texturePackIndex);
		}
		private void UpdateValuesBySliderValue(float value)
		{
			// The value rounds to the nearest entry: 0.74 with 5 entries gives 2.96, so index 3.
			int index = MathU.RoundToInt(value * (_labelTextDict.Count - 1));
			LabelText = _labelTextDict.Values[index];
			Value = _labelTextDict.Keys[index]; 
		}
		#endregion Implementation of OptionsItem

		public void Initialize(IndexedDictionary<T, string> labelTextDict)
		{
			_labelTextDict = labelTextDict;
			Initialize(labelTextDict.Count);
		}
	}
}
