/*
 * Clickable options row whose SetValue takes a bool. True shows the selection sprite and clears
 * the text; false hides the sprite and shows the localized current-texture-pack text.
 */
using Planet.Enums;
using Uniject;
using Uniject.Impl;

namespace Planet.View.MainMenu.Options.OptionsItem
{
	internal class SelectableOptionsItem : ClickableOptionsItem
	{
		#region Fields

		[Specify("Value")]
		private UILabel _label;
		[Specify("Value/Selection")]
		private UISprite _selection;

		#endregion Fields

		#region Constructors

		public SelectableOptionsItem(TestableGameObject obj) : base(obj)
		{
		}

		#endregion Constructors

		#region Implementation of OptionsItem

		public override void SetValue(object value)
		{
			var enabled = (bool) value;
			_selection.enabled = enabled;
			_label.text = enabled ? string.Empty : LangResources.Options.CurrentTexturePack;
		}

		#endregion Implementation of OptionsItem
	}
}
