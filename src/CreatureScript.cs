/*
 * Removes a creature with a shrinking fade. This happens either when it is clicked, or after
 * AutoKill once it reaches local x 10 or beyond, where it also grants experience read from the
 * integer before the first comma of its name.
 */
using UnityEngine;
using System.Collections;

public class CreatureScript : MonoBehaviour
{
    private bool autoKill, collected;

    public void AutoKill()
    {
        autoKill = true;
    }

    void Update()
    {
        if(autoKill)
        {
            if(transform.localPosition.x >= 10 && !collected)
            {
                collected = true;
                GameObject.Find("__Scripts").GetComponent<LevelsScript>().AddExp(int.Parse(transform.name.Split(',')[0]), true);
                Kill();
            }
        }
    }

    public void Kill()
    {
        // Disabling the collider keeps the fading creature from being clicked again.
        GetComponent<BoxCollider2D>().enabled = false;

        StartCoroutine("FadeOut");
    }

    IEnumerator FadeOut()
    {
        Vector3 curLS = transform.localScale;
        float i = 1;

        while(i >= 0)
        {
            transform.localScale = curLS * i;
            yield return new WaitForSeconds(0.01f);
            i -= 0.08f;
        }

        Destroy(gameObject);
    }
}
