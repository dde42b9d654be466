/*
 * When gizmos are drawn, replaces path with the active descendant transforms in hierarchy order
 * and draws lines between consecutive ones in rayColor.
 */
using UnityEngine;
using System.Collections.Generic;

public class PathChain : MonoBehaviour {

	public Transform[]	path;
	public Color		rayColor = Color.white;
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnDrawGizmos()
	{
		Gizmos.color = rayColor;

		// Add all gameobject transforms to array
		List<Transform> children = new List<Transform>();
		foreach (Transform t in transform.GetComponentsInChildren<Transform>()) {
			if (t != this.transform) {		// Skip parent
				children.Add(t);
			}
		}
		// With no children, the path assigned in the Inspector is kept.
		if (children.Count > 0) {
			path = children.ToArray();
		}
		for (int i = 0; i < path.Length; i++)
		{
			// For i = 0 this stays zero, so the first line runs from the world origin.
			Vector3 prevObject = Vector3.zero;
			Vector3 currentObject = path[i].position;

			if (i > 0) {
				prevObject = path[i - 1].position;
			}

			Gizmos.DrawLine(prevObject, currentObject);
		}
	}

}
