/*
 * Runs the jelly ritual that Next(2) starts. It shows the sibling JellyGod and enables
 * SinMovement, seven seconds later throws its children apart with gravity and random impulses, and
 * four seconds after that opens dialog 3 and destroys itself.
 */
using UnityEngine;

public class ExplodeJellyScript : MonoBehaviour
{
    public void StartRitual()
    {
        transform.parent.FindChild("JellyGod").gameObject.SetActive(true);
        GetComponent<SinMovement>().enabled = true;

        Invoke("Explode", 7);
    }

    void Explode()
    {
        GetComponent<SinMovement>().enabled = false;

        int chCount = transform.childCount;

        for(int i = 0; i < chCount; i++)
        {
            transform.GetChild(i).rigidbody.useGravity = true;
            transform.GetChild(i).rigidbody.AddForce(Random.Range(-5, 5), Random.Range(-0.5f, 2.5f), 0, ForceMode.Impulse);
            transform.GetChild(i).rigidbody.AddTorque(0, Random.Range(-10, 10), Random.Range(-30, 30), ForceMode.Impulse);
        }

        Invoke("Kill", 4);
    }

    void Kill()
    {
        GameObject.Find("Canvas").transform.FindChild("EndDialog").FindChild("3").gameObject.SetActive(true);
        Destroy(gameObject);
    }
}
