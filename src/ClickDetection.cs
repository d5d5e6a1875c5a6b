/*
 * Handles left clicks on creatures and animates the info panel. Awake takes the level, audio and
 * research components from this same object, and Start finds the panel's parts under
 * Canvas/UniverseBook/InfoPanel. OpenInfo and CloseInfo only set a target scale and reset timer,
 * and Update then eases the panel's scale toward that target.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClickDetection : MonoBehaviour
{
    private Transform infoPanel;
    private Image icon;
    private Text header, desc, size, power, sizeText;
    private float timer;
    private LevelsScript levelS;
    private AudioSource ads;
    private ResearchScript res;

    /// <summary>
    /// Current panel scale, moved toward desiredScale (0 closed, 1 open) in Update.
    /// </summary>
    private float infoScale;
    private float desiredScale;

    void Awake()
    {
        levelS = gameObject.GetComponent<LevelsScript>();
        ads = gameObject.GetComponent<AudioSource>();
        res = gameObject.GetComponent<ResearchScript>();
    }
    
    void Start ()
    {
        infoPanel = GameObject.Find("Canvas").transform.FindChild("UniverseBook").FindChild("InfoPanel");

        header = infoPanel.FindChild("Header").GetComponent<Text>();
        desc = infoPanel.FindChild("Desc").GetComponent<Text>();
        size = infoPanel.FindChild("Size").GetComponent<Text>();
        power = size.transform.FindChild("Power").GetComponent<Text>();
        sizeText = infoPanel.FindChild("SizeText").GetComponent<Text>();
        icon = infoPanel.FindChild("Icon").GetComponent<Image>();
    }

	// Update is called once per frame
	void Update ()
    {
	    if (Input.GetMouseButtonDown(0))
        {
            // A zero direction makes the raycast test only the collider under the cursor's world
            // point.
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

            if (hit.transform != null) //If pointing at something
            {
                if(hit.transform.tag == "Creature")
                {
                    hit.transform.GetComponent<CreatureScript>().Kill();

                    //Exp for levels
                    levelS.AddExp(int.Parse(hit.transform.name.Split(',')[0]), true);

                    res.AddRP(res.rps);

                    ads.Play();
                }
            }
        }

        if(infoScale != desiredScale)
        {
            // timer starts at 0 and grows by 2 per second, so the lerp fraction reaches 1 after
            // 0.5 seconds; infoScale then equals desiredScale exactly and this block stops
            // running.
            infoScale = Mathf.Lerp(infoScale, desiredScale, timer);

            infoPanel.localScale = Vector3.one * infoScale;

            timer += Time.deltaTime * 2;
        }
        if(infoScale > 1)
        {
            infoScale = 1;
        }
        if(infoScale < 0)
        {
            infoScale = 0;
        }
	}

    public void OpenInfo(int infoID)
    {
        Info info = HelperClass.GetInfo(infoID);

        header.text = info.header;
        
        header.color = info.headerC;
        desc.text = info.desc;
        // sizeT must hold a '%': the part before it goes to Size and the part after it to Size's
        // Power child, so "1.6%35" shows 1.6 and 35.
        size.text = info.sizeT.Split('%')[0];
        power.text = info.sizeT.Split('%')[1];
        sizeText.text = "(" + HelperClass.DoubleToText(info.size) + ")";
        icon.sprite = info.icon;
        icon.rectTransform.eulerAngles = Vector3.zero;

        desiredScale = 1;
        timer = 0;
    }

    public void CloseInfo()
    {
        desiredScale = 0;
        timer = 0;
    }
}
