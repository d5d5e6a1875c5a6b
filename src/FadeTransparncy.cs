/*
 * Makes a Text, or a SpriteRenderer when meText is false, pulse its alpha between min and max at
 * speed units per second, starting at max and falling first.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeTransparncy : MonoBehaviour
{
    public float min, max, speed;

    private SpriteRenderer sr;
    private Text text;
    private bool up;
    private float curAlpha;
    public bool meText;

    void Start()
    {
        if(meText)
        {
            text = GetComponent<Text>();
        }
        else
        {
            sr = GetComponent<SpriteRenderer>();
        }

        curAlpha = max;
    }

    void Update()
    {
        if(up)
        {
            curAlpha += Time.deltaTime * speed;
            // The bound is checked after stepping, so alpha can pass max or min by one frame's
            // step before turning.
            if(curAlpha > max)
            {
                up = false;
            }
        }
        else
        {
            curAlpha -= Time.deltaTime * speed;
            if(curAlpha < min)
            {
                up = true;
            }
        }

        if(meText)
        {
            text.color = new Color(text.color.r, text.color.g, text.color.b, curAlpha);
        }
        else
        {
            sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, curAlpha);
        }
    }
}
