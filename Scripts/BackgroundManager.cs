/*
 * Cross-fades between the day, sunset and night backgrounds. Each transition dims the outgoing
 * sprite one step per frame, from full brightness down to 150/255. It then swaps which background
 * object is active and brightens the incoming sprite back to full. The sun and moon are toggled at
 * fixed points during this. Every WeatherChange call starts its own coroutine, and a number other
 * than 1, 2 or 3 changes nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BackgroundManager : MonoBehaviour
{
    public SpriteRenderer daySprite;
    public SpriteRenderer sunSetSprite;
    public SpriteRenderer nightSprite;
    public GameObject daySunBack;
    public GameObject sunSetBack;
    public GameObject nightBack;
    public GameObject sun;
    public GameObject moon;

    public void WeatherChange(int num)
    {
        StartCoroutine(ChangeBack(num));
    }

    private IEnumerator ChangeBack(int num)
    {
        //낮에서 노을로
        if (num == 1)
        {
            // This loop runs 106 frames, 255 down to 150 inclusive, so brightness goes from 1.0 to
            // about 0.588.
            for (float i = 255f; i >= 150f; i--)
            {
                float color = i / 255.0f;
                daySprite.color = new Color(color, color, color, 255f);
                yield return null;
            }
            daySunBack.SetActive(false);
            sunSetBack.SetActive(true);
            for (float i = 150f; i <= 255f; i++)
            {
                float color = i / 255.0f;
                sunSetSprite.color = new Color(color, color, color, 255f);
                yield return null;
            }
        }
        //노을에서 밤으로
        else if (num == 2)
        {
            for (float i = 255f; i >= 150f; i--)
            {
                float color = i / 255.0f;
                sunSetSprite.color = new Color(color, color, color, 255f);
                yield return null;
            }
            sunSetBack.SetActive(false);
            // The sun is hidden before the night sprite fades in, and the moon appears only after
            // that fade ends.
            sun.SetActive(false);
            nightBack.SetActive(true);
            for (float i = 150f; i <= 255f; i++)
            {
                float color = i / 255.0f;
                nightSprite.color = new Color(color, color, color, 255f);
                yield return null;
            }
            moon.SetActive(true);
        }
        //밤에서 낮으로
        else if (num == 3)
        {
            for (float i = 255f; i >= 150f; i--)
            {
                float color = i / 255.0f;
                nightSprite.color = new Color(color, color, color, 255f);
                yield return null;
            }
            nightBack.SetActive(false);
            daySunBack.SetActive(true);
            for (float i = 150f; i <= 255f; i++)
            {
                float color = i / 255.0f;
                daySprite.color = new Color(color, color, color, 255f);
                yield return null;
            }
            // The moon is swapped for the sun only once the day sprite is back at full brightness.
            moon.SetActive(false);
            sun.SetActive(true);
        }
    }
}
