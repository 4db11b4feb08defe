/*
 * Generic pooled drop-down entry holding a model of type T. It is placed under a parent with a
 * name and optional sprite name, then sized and anchored. It tracks selection and raises Clicked
 * with a T value.
 */
using System;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Shared.DropDown.DropDownItem
{
	public interface IDropDownItem<T> : IPoolable, IRuntimeInstantiatedItem, IReleasable, ITestableComponent
	{
		event Action<T> Clicked;
		Color BackgroundColor { get; }
		int Height { get; }
		bool Selected { get; set; }
		T Model { get; }

		void Initialize(ITransform parent, T model, string name);
		void Initialize(ITransform parent, T model, string name, string spriteName);
		void SetAnchor(Transform target);
		void SetWidth(int width);
	}
}
