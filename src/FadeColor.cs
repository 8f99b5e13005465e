/*
 * Fades a Renderer's material color from startColor to endColor over length seconds of real time,
 * then removes itself; disabling or destroying it snaps the color to one endpoint. The static
 * helpers attach and configure it on a transform or on each active rendered child, staggering
 * child durations.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FadeColor : MonoBehaviour {
	
	public bool revertColor;
	public bool disableRenderer;
	new Renderer renderer;
	public float length = 1f;
	public Color startColor = Color.white;
	public Color endColor = Color.white;

	void OnDisable(){
		if(revertColor){
			renderer.material.color = startColor;
		}else{
			renderer.material.color = endColor;
		}
		if(disableRenderer){
			renderer.enabled = false;
		}
	}

	void Awake(){
		renderer = GetComponent<Renderer>();
	}
	
	IEnumerator Start() {
		float timer = 0f;
		while(timer < length) {
			renderer.material.color = Color.Lerp(startColor, endColor, timer / length);
			// Dividing by timeScale makes the fade follow real time; at timeScale 0 the timer
			// stops, so the fade holds until time resumes.
			if(Time.timeScale > 0) timer += Time.deltaTime / Time.timeScale;
			yield return null;
		}
		// Destroying the component runs OnDisable, which sets the final color.
		Destroy(this);
	}

	public static FadeColor FadeTransform(Transform trans, float l, Color startColor, Color endColor){
		if (!trans.gameObject.activeInHierarchy || trans.GetComponent<Renderer>() == null) {
			return null;
		} else {
			FadeColor fc = Utilityx.ReplaceComponent<FadeColor>(trans.gameObject);
			fc.length = l;
			fc.startColor = startColor;
			fc.endColor = endColor;
			return fc;
		}
	}
	public static void FadeChildren(Transform trans, float length, Color startColor, Color endColor, float offset){
		int i = 0;
		foreach(Transform child in trans){
			if (!child.gameObject.activeInHierarchy || child.GetComponent<Renderer>() == null) {
				continue;
			}
			FadeColor fc = Utilityx.ReplaceComponent<FadeColor>(child.gameObject);
			// Only children that pass the check add stagger: with length 1 and offset 0.5, the
			// third such child fades over 2 seconds.
			fc.length = length + i*offset;
			fc.startColor = startColor;
			fc.endColor = endColor;
			i++;
		}
	}
}
