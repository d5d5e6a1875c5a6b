/*
 * Drives the ending sequence of numbered children 0 to 12 under Canvas/EndDialog. Next hides
 * dialog id and picks what follows: most ids show id+1 after one second, 0 shows EndJelly and then
 * dialog 1, 2 starts the jelly ritual (which later shows dialog 3), and 12 removes the "End"
 * object and spawns a medal. ResetStory rebuilds "End" from endThingy and reopens dialog 0, while
 * ResetAll clears everything without restarting.
 */
using UnityEngine;

public class EndScript : MonoBehaviour
{
    public GameObject medal, endThingy;
    public int nextID;

    public void Next(int id)
    {
        var dialog = GameObject.Find("Canvas").transform.FindChild("EndDialog");

        if(id != 2 && id != 0 && id != 12)
        {
            dialog.FindChild(id.ToString()).gameObject.SetActive(false);
            // WaitForNext reads nextID one second later, so a second Next call before then changes
            // which dialog opens.
            nextID = id + 1;
            Invoke("WaitForNext", 1);
        }
        else if(id == 2)
        {
            dialog.FindChild(id.ToString()).gameObject.SetActive(false);
            GameObject.Find("End").transform.FindChild("EndJelly").GetComponent<ExplodeJellyScript>().StartRitual();
        }
        else if(id == 0)
        {
            GameObject.Find("End").transform.FindChild("EndJelly").gameObject.SetActive(true);
            dialog.FindChild(id.ToString()).gameObject.SetActive(false);
            Invoke("SecondDialog", 3);
        }
        else
        {
            dialog.FindChild(id.ToString()).gameObject.SetActive(false);
            Destroy(GameObject.Find("End"));
            SummonMedal();
        }
    }

    public void SummonMedal()
    {
        GameObject newMedal = Instantiate(medal) as GameObject;
        newMedal.name = "Medal";
    }

    public void ResetAll()
    {
        //Destroy all things just in case
        if(GameObject.Find("End"))
        {
            Destroy(GameObject.Find("End"));
        }

        if(GameObject.Find("Medal"))
        {
            Destroy(GameObject.Find("Medal"));
        }

        var dialog = GameObject.Find("Canvas").transform.FindChild("EndDialog");

        // Children are taken by index 0 to 12, so EndDialog needs at least 13 children.
        for(int i = 0; i <= 12; i++)
        {
            dialog.GetChild(i).gameObject.SetActive(false);
        }
    }

    public void ResetStory()
    {
        var dialog = GameObject.Find("Canvas").transform.FindChild("EndDialog");

        for(int i = 0; i <= 12; i++)
        {
            dialog.GetChild(i).gameObject.SetActive(false);
        }

        if(GameObject.Find("End"))
        {
            Destroy(GameObject.Find("End"));
        }

        nextID = 0;
        dialog.FindChild(nextID.ToString()).gameObject.SetActive(true);
        GameObject end = Instantiate(endThingy) as GameObject;
        // The name matters because Next and the resets look this object up with Find("End").
        end.name = "End";
    }
    
    void WaitForNext()
    {
        GameObject.Find("Canvas").transform.FindChild("EndDialog").FindChild(nextID.ToString()).gameObject.SetActive(true);
    }

    void SecondDialog()
    {
        GameObject.Find("Canvas").transform.FindChild("EndDialog").FindChild("1").gameObject.SetActive(true);
    }
}
