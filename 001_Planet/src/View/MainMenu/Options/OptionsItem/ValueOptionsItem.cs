/*
 * Clickable options row that shows its value as text beside the label. Strings are shown as they
 * are, bools become localized Yes or No, and any other type throws. Enabled also greys the value
 * text.
 */
using System;
using Planet.Enums;
using Uniject;
using Uniject.Impl;

namespace Planet.View.MainMenu.Options.OptionsItem
{
	internal class ValueOptionsItem : ClickableOptionsItem
	{
		#region Fields

		[Specify("Value")]
		private UILabel _value;

		#endregion Fields

		#region Constructors

		public ValueOptionsItem(TestableGameObject obj) : base(obj)
		{
		}

		#endregion Constructors

		#region Properties

		public override bool Enabled
		{
			get { return base.Enabled; }
			set
			{
				base.Enabled = value;
				_value.color = value ? EnabledColor : DisabledColor;
			}
		}

		#endregion Properties

		#region Methods

		public override void SetValue(object value)
		{
			// This checks whether the item's object is active, not the Enabled option state.
			if (!Obj.activeSelf)
			{
				return;
			}
			// Only string and bool values are accepted; anything else, including null, reaches the
			// ArgumentException.
			if (value is string)
			{
				_value.text = value.ToString();
			}
			else if (value is bool)
			{
				var boolValue = Convert.ToBoolean(value);
				_value.text = boolValue ? LangResources.Common.Yes : LangResources.Common.No;
			}
			else
			{
				throw new ArgumentException("Invalid type of parameter");
			}
		}

		#endregion Methods
	}
}
