/*
 * Swaps a component: it destroys any existing one of that type, then adds and returns a new one.
 */
using UnityEngine;

public static class Utilityx {

	public static T ReplaceComponent<T>(GameObject obj) where T : Component, new() {
		if(obj.GetComponent<T>() is T old){
			Object.Destroy(old);
		}
		return obj.AddComponent<T>();
	}
}
