/*
 * Extension methods read and write an ITestableComponent's position, scale and parent through its
 * Obj.Transform wrapper. SetAfter places one component next to another at a fixed offset along one
 * axis and copies the other axis. SetParentTransform reparents first, then resets local scale to 1
 * and local position to zero. Every SetLocalPosition overload builds a Vector3 and passes it to
 * the Vector3 overload.
 */
using Planet.Tools;
using Planet.Tools.Extensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Tools.Extensions
{
	internal static class TestableComponentExtensions
	{
		public static Vector3 GetLocalPosition(this ITestableComponent component)
		{
			return component.Obj.Transform.LocalPosition;
		}

		public static Vector3 GetLocalScale(this ITestableComponent component)
		{
			return component.Obj.Transform.LocalScale;
		}

		public static Vector3 GetPosition(this ITestableComponent component)
		{
			return component.Obj.Transform.Position;
		}

		/// <summary>
		/// Sets the position of the current ball directly after another item by shifting
		/// it's local position by the item's size.
		/// </summary>
		public static void SetAfter(
			this ITestableComponent component,
			SetAfterDirection direction,
			ITestableComponent lastItem,
			float offset)
		{
			// With no previous item the component keeps its current position.
			if (lastItem == null)
				return;

			// Only z of this position survives, because x and y are overwritten below; for
			// example, a last item at (2, 5) with offset 1.5 and Bottom gives (2, 3.5).
			var pos = component.GetLocalPosition();

			var lastBallY = lastItem.GetLocalPosition().y;
			var lastBallX = lastItem.GetLocalPosition().x;

			switch (direction)
			{
				case SetAfterDirection.Bottom:
					pos.y = lastBallY - offset;
					pos.x = lastBallX;
					break;
				case SetAfterDirection.Top:
					pos.y = lastBallY + offset;
					pos.x = lastBallX;
					break;
				case SetAfterDirection.Left:
					pos.y = lastBallY;
					pos.x = lastBallX - offset;
					break;
				case SetAfterDirection.Right:
					pos.y = lastBallY;
					pos.x = lastBallX + offset;
					break;
				default:
					// An undefined enum value throws before any position is written.
					throw new System.ArgumentOutOfRangeException("direction");
			}

			component.SetLocalPosition(pos);
		}

		/// <summary>
		/// Sets the local position, for x and y.
		/// </summary>
		public static void SetLocalPosition(this ITestableComponent component, float x, float y)
		{
			// The two-argument Vector3 constructor sets z to 0.
			component.SetLocalPosition(new Vector3(x, y));
		}

		/// <summary>
		/// Sets x local position.
		/// </summary>
		public static void SetLocalPosition(this ITestableComponent component, float x)
		{
			// Keeps the current y, while z becomes 0.
			component.SetLocalPosition(new Vector3(x, component.GetLocalPosition().y));
		}

		/// <summary>
		/// Sets the local position, for x y and z.
		/// </summary>
		public static void SetLocalPosition(this ITestableComponent component, Vector3 position)
		{
			component.Obj.Transform.LocalPosition = position;
		}

		public static void SetLocalScale(this ITestableComponent component, Vector3 localScale)
		{
			component.Obj.Transform.LocalScale = localScale;
		}

		public static void SetLocalScale(this ITestableComponent component, float localScale)
		{
			component.Obj.Transform.LocalScale = new Vector3(localScale, localScale, localScale);
		}

		public static void SetParentTransform(this ITestableComponent component, GameObject parent)
		{
			// Reparenting comes first so the scale and position resets apply in the new parent's
			// local space.
			component.Obj.Transform.Parent = new UnityTransform(parent);
			component.SetLocalScale(1.0f);
			component.SetLocalPosition(Vector3.zero);
		}

		public static void SetPosition(this ITestableComponent component, Vector3 position)
		{
			component.Obj.Transform.Position = position;
		}
	}
}
