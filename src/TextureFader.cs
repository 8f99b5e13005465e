/*
 * Fades the renderer material's "_Opacity" back and forth between 0 and 1, starting two seconds
 * after Start, with easing settings shaping the curve.
 */
using UnityEngine;
using System.Collections;

public class TextureFader : MonoBehaviour
{
    public float speed = 1;
    public EasingType easeType;
    public bool easeIn;
    public bool easeOut;

    void OnDisable()
    {
    }

    void OnScaleChange()
    {
    }

    void Start()
    {
        Animate();
    }

    public void Animate()
    {
        StartCoroutine(AnimateHelper());
    }

    IEnumerator AnimateHelper()
    {
        yield return new WaitForSeconds(2);

        while (true)
        {
            // PingPong rises from 0 to 1 and falls back, so at speed 1 a time of 1.5 gives 0.5.
            // The loop never ends, so fading repeats every frame.
            GetComponent<Renderer>().material.SetFloat("_Opacity",
                Mathf.Lerp(0, 1, Ease(Mathf.PingPong(Time.timeSinceLevelLoad * speed, 1), easeType, easeIn, easeOut)));
            yield return null;
        }
    }

    float Ease(float time, EasingType ease, bool easeIn, bool easeOut)
    {
        // With neither flag set, the error branch leaves this at 0, so opacity stays 0.
        var result = 0f;

        if (easeIn && easeOut)
        {
            result = Easing.EaseInOut(time, ease);
        }

        else if (easeIn)
        {
            result = Easing.EaseIn(time, ease);
        }

        else if (easeOut)
        {
            result = Easing.EaseOut(time, ease);
        }

        else
        {
            Debug.Log("error, not a valid easing type!");
        }

        return result;
    }
}
