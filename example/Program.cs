/*
 * Sets up a two-second fade from white to red and an eased texture fader, then runs quarter-second
 * frames until three seconds pass, logging each frame.
 */
using UnityEngine;

var faded = new GameObject().AddComponent<Renderer>();
var pulsed = new GameObject().AddComponent<Renderer>();
FadeColor.FadeTransform(faded.transform, 2f, Color.white, new Color(1, 0, 0, 1));
pulsed.gameObject.AddComponent<TextureFader>().easeIn = true;
while(Time.timeSinceLevelLoad < 3f){
	Engine.Frame(0.25f);
	Debug.Log($"{Time.timeSinceLevelLoad}s {faded.material.color} {pulsed.material.GetFloat("_Opacity")}");
}
