using System;
using System.Collections.Generic;
using Uniject;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Extension methods for Transform.
/// </summary>
public static class TransformExtensions
{
	public static Transform FindChildRecursively(this Transform parent, string name)
	{
		// Depth-first search. Each child's name is checked before its descendants, and the first
		// match wins. The parent itself is never compared, and null is returned when nothing
		// matches.
		if (parent == null) throw new ArgumentNullException("parent");

		for (var i = 0; i < parent.childCount; i++)
		{
			if (parent.GetChild(i).name == name)
				return parent.GetChild(i);

			var result = FindChildRecursively(parent.GetChild(i), name);

			if (result != null)
				return result;
		}
		return null;
	}


	public static Transform FindChildTagRecursively(this Transform parent, string tag)
	{
		if (parent == null) throw new ArgumentNullException("parent");

		for (var i = 0; i < parent.childCount; i++)
		{
			if (parent.GetChild(i).CompareTag(tag))
				return parent.GetChild(i);

			var result = FindChildTagRecursively(parent.GetChild(i), tag);

			if (result != null)
				return result;
		}
		return null;
	}

	public static Transform[] FindChildrenRecursively(this Transform parent, string name)
	{
		if (parent == null) throw new ArgumentNullException("parent");

		// Collects every match in depth-first order, excluding the parent. It returns an empty
		// array when nothing matches.
		var results = new List<Transform>();

		for (var i = 0; i < parent.childCount; i++)
		{
			if (parent.GetChild(i).name == name)
			{
				results.Add(parent.GetChild(i));
			}
			FindChildrenRecursivelyWorker(parent.GetChild(i), name, results);
		}

		return results.ToArray();
	}

	static void FindChildrenRecursivelyWorker(Transform parent, string name, ICollection<Transform> result)
	{
		for (var i = 0; i < parent.childCount; i++)
		{
			if (parent.GetChild(i).name == name)
				result.Add(parent.GetChild(i));

			FindChildrenRecursivelyWorker(parent.GetChild(i), name, result);
		}
	}

	public static void ChangeLayersRecursively(this Transform parent, string name)
	{
		//Get new layer number by the layer name
		var layerToChange = LayerMask.NameToLayer(name);
		// NameToLayer returns -1 for a name with no defined layer.
		ChangeLayersRecursively(parent, layerToChange);
	}

	public static void ChangeLayersRecursively(this Transform parent, int layer)
	{
		//Change layer of parent gameobject
		parent.gameObject.layer = layer;

		//Get all the transforms of the child gameobjects
		var children = parent;

		//Change each child's layer
		foreach (Transform child in children)
		{
			child.gameObject.layer = layer;

			//If the child has children, loop through those
			ChangeLayersRecursively(child, layer);
		}
	}

	/// <summary>
	/// Will find all children recursively that has the specified Component type. 
	/// </summary>
	/// <typeparam name="T">Any Unity Component/GameObject/Script.</typeparam>
	/// <param name="parent">The parent transform, holding your children.</param>
	/// <returns>An array of all children with the specific component attached.</returns>
	public static T[] GetComponentsInChildrenRecursively<T>(this Transform parent) where T : Component
	{
		if (parent == null) throw new ArgumentNullException("parent");

		// Unlike GetComponentsInChildren, this excludes the parent's own components. GetChild also
		// visits inactive children.
		var results = new List<T>();

		for (var i = 0; i < parent.childCount; i++)
		{
			results.AddRange(parent.GetChild(i).GetComponents<T>());

			GetComponentsInChildrenRecursivelyWorker(parent.GetChild(i), results);
		}

		return results.ToArray();
	}

	static void GetComponentsInChildrenRecursivelyWorker<T>(Transform parent, List<T> result) where T : Component
	{
		for (var i = 0; i < parent.childCount; i++)
		{
			result.AddRange(parent.GetChild(i).GetComponents<T>());

			GetComponentsInChildrenRecursivelyWorker(parent.GetChild(i), result);
		}
	}

	public static void DestroyComponentRecursively<T>(this Transform trans) where T : Component
	{
		var children = trans.GetComponentsInChildrenRecursively<T>();
		for (int i = 0; i < children.Length; i++)
		{
			// Object.Destroy is deferred until the end of the frame. Components on trans itself
			// are never included.
			UnityEngine.Object.Destroy(children[i]);
		}
	}

	public static void ChangeLabelFont(this Transform transform)
	{
	}
}
