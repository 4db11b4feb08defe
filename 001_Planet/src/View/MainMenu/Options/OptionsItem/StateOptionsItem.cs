/*
 * Clickable options row whose SetValue takes a sprite name string and sets it on the inherited
 * icon.
 */
using Uniject;

namespace Planet.View.MainMenu.Options.OptionsItem
{
	internal class StateOptionsItem : ClickableOptionsItem
	{
		#region Constructors

		public StateOptionsItem(TestableGameObject obj) : base(obj)
		{
		}

		#endregion Constructors

		#region Methods

		public override void SetValue(object value)
		{
			Icon.spriteName = (string) value;
		}

		#endregion Methods
	}
}
