/*
 * Clickable options row that shows a skin on a PlayerIcon. Clicks on the icon are forwarded as
 * clicks on the row, and Enabled also tints the icon white or grey.
 */
using Planet.Tools;
using Planet.View.Shared.PlayerIcon;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.MainMenu.Options.OptionsItem
{
	internal class SkinOptionsItem : ClickableOptionsItem
	{
		#region Fields

		[Specify("Value", CreateIfMissing = true)]
		private PlayerIcon _value;

		#endregion Fields

		#region Constructors

		public SkinOptionsItem(TestableGameObject obj) : base(obj)
		{
			_value.Clicked += ValueOnClicked;
		}

		#endregion Constructors

		#region Methods

		private void ValueOnClicked()
		{
			OnClicked();
		}

		public void EnableAnimation()
		{
			_value.SetAnimationState(true);
		}

		public override bool Enabled
		{
			get { return base.Enabled; }
			set
			{ 
				base.Enabled = value;
				_value.SetColor(value ? Color.white : Color.gray);
			}
		}

		#endregion Methods
		#region Implementation of OptionsItem

		public override void SetValue(object value)
		{	var texture = ((Couple<string, Couple<Texture2D, Vector2>>) value).Second;
			_value.Initialize(texture.First, texture.Second);
		}

		#endregion Implementation of OptionsItem

		public void StartAnimation()
		{
			_value.SetAnimationState(true);
		}
	}
}
