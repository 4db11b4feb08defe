/*
 * Base class for an options-menu row with an icon and a label, both resolved through Specify. The
 * two properties recolor them together: Enabled picks the normal or grey color, and Highlighted
 * overrides either one with green. Subclasses implement SetValue to show the row's current value.
 */
using Planet.Tools;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.MainMenu.Options.OptionsItem
{
	public abstract class OptionsItem : TestableComponent
	{
		#region Fields

		[Specify]
		private UISprite _icon;
		[Specify("Label")]
		private UILabel _label;
		private bool _isHighlighted;
		protected readonly Color DisabledColor = new Color(0.5f, 0.5f, 0.5f, 1);
		protected readonly Color EnabledColor = new Color(1f, 1f, 1f, 1);
		protected readonly Color HighlightedColor = new Color(0, 1, 0, 1);

		#endregion Fields

		#region Constructors

		protected OptionsItem(TestableGameObject obj) : base(obj)
		{
		}

		#endregion Constructors

		#region Properties

		private bool _enabled = true;

		public virtual bool Enabled
		{
			get { return _enabled; }
			set
			{
				_enabled = value;
				// This recolors even while the row is highlighted, so setting Enabled then
				// replaces the highlight color until Highlighted changes again.
				var color = value ? EnabledColor : DisabledColor;
				SetColor(color);
			}
		}

		public bool Highlighted
		{
			set
			{
				// An unchanged value returns early, so setting the same state twice does not
				// recolor the row.
				if (_isHighlighted == value)
				{
					return;
				}
				_isHighlighted = value;
				if (value)
				{
					SetColor(HighlightedColor);
					return;
				}
				// Clearing the highlight restores the color for the stored enabled state.
				var color = _enabled ? EnabledColor : DisabledColor;
				SetColor(color);
			}
		}

		protected UISprite Icon
		{
			get { return _icon; }
		}

		protected UILabel Label
		{
			get { return _label; }
		}

		public virtual string Name
		{
			get { return Label.text; }
			set { Label.text = value; }
		}

		#endregion Properties

		#region Methods

		private void SetColor(Color color)
		{
			Icon.color = color;
			Label.color = color;
		}

		#endregion Methods

		#region Implementation of OptionsItem

		public abstract void SetValue(object value);

		#endregion Implementation of OptionsItem
	}
}
