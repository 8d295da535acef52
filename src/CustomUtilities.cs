using System.Collections.Generic;
using UnityEngine;

public static class CustomUtilities {
	/// <summary>
	/// Every object below parent, at any depth, with the tag; below an inactive object only when
	/// includeInactive is true.
	/// </summary>
	public static GameObject[] FindGameObjectsInChilderenWithTag(GameObject parent, string tag, bool includeInactive) {
		List<GameObject> found = new List<GameObject>();
		AddChildrenWithTag(parent.transform, tag, includeInactive, found);
		return found.ToArray();
	}

	static void AddChildrenWithTag(Transform parent, string tag, bool includeInactive, List<GameObject> found) {
		for (int i = 0; i < parent.childCount; i++) {
			GameObject child = parent.GetChild(i).gameObject;
			if (!includeInactive && !child.activeSelf) {
				continue;
			}
			if (child.CompareTag(tag)) {
				found.Add(child);
			}
			AddChildrenWithTag(child.transform, tag, includeInactive, found);
		}
	}
}
