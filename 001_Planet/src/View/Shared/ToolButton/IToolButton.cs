using System;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Shared.ToolButton
{
	/// <summary>
	/// Hotbar or inventory slot button bound to an ItemStack.
	/// </summary>
	public interface IToolButton : ITestableComponent, IRuntimeInstantiatedItem, IReleasable
	{
		event Action<IToolButton> Clicked;
		/// <summary>
		/// Raised once a press is held long enough; ResetLongPress starts that time over.
		/// </summary>
		event Action<IToolButton> LongPress;
		/// <summary>
		/// The float is the share of the press time the button was held, reported when it is let
		/// go; this is only raised when processPressedEvent is set.
		/// </summary>
		event Action<IToolButton, float> Pressed;
		int Index { get; }
		ItemStack ItemStack { get; }
		Vector2 Scale { get; set; }
		bool Selected { get; set; }
		Transform BackgroundsTransform { get; }
		UITexture[] Sprites { get; }

		void Blink();
		void Clear();
		void DisableBackground();
		/// <summary>
		/// A count of 0 shows the stack's own size; uiScrollView lets dragging the button scroll the list it
		/// sits in.
		/// </summary>
		void Initialize(ITransform parent, string name, InventorySlot inventorySlot, byte count = 0,
			float alpha = 1.0f, UIScrollView uiScrollView = null, bool processPressedEvent = false);
		/// <summary>
		/// Rebinds the button to another stack without creating it again.
		/// </summary>
		void Reinitialize(ItemStack itemStack, byte count, float alpha = 1.0f);
		void Reinitialize(ItemStack itemStack);
		void SetCount(int value);
		void SetCount(string value);
		void SetIndex(int index);

		/// <summary>
		/// Updates every field in one call, in place of a full Initialize.
		/// </summary>
		void Update(string name, InventorySlot inventorySlot, byte count,
			float alpha, bool processingPressedEvent);

		void SetColor(Color hudColor);
		void ResetLongPress();
	}
}
