/*
 * Runs an idle research economy with nine tiers. Each owned unit of a tier yields a fixed number
 * of research points per second, scaled by a level multiplier and a tier multiplier. Income
 * collects in pool once per second and flows into the spendable myRP a fraction at a time each
 * frame. Buy spends myRP at prices that grow by growingRate for each unit owned. Init reads the UI
 * rows from the canvas, five texts and three buttons per row, and every other method addresses
 * them by row index.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class ResearchScript : MonoBehaviour
{
    /// <summary>
    /// Parallel per-tier tables indexed like myResearh: the unit price with none owned, and the
    /// research points per second for one unit.
    /// </summary>
    List<double> basePrices; 
    List<double> baseRPS;
    
    public double rpsMultiplier; 
    public double rpsTMultiplier;
    
    /// <summary>
    /// Units owned per tier; the next unit of tier i costs basePrices[i] × growingRate^owned.
    /// </summary>
    public List<int> myResearh;
    public double myRP = 10;
    private List<Text> texts;
    private List<Button> buttons;
    private Text rpText, rpsText, rpmText, rptmText, rpbText;
    /// <summary>
    /// rps is the multiplied income per second; pool holds earned points not yet moved into myRP.
    /// </summary>
    public double rps, pool;
    public double growingRate = 1.15;
    private float timer;

    public void Init()
    {
        basePrices = new List<double>() { 10  , 1000  , 8e+6  , 10.0E+08 , 100E+009 , 500E+009   , 4E+012 , 300 * System.Math.Pow(10,12), 40 * System.Math.Pow(10,15) };
        baseRPS =    new List<double>() { 1   , 25    , 600   , 15000    , 400000   , 1000000    , 11E+006 , 333333333.33333333, 7E+009 };
        myResearh  = new List<int>() { 0, 0, 0, 0, 0, 0, 0, 0, 0 };
        rpsMultiplier  = 1;
        rpsTMultiplier = 1;

        texts = new List<Text>();
        buttons = new List<Button>();

        rpText = GameObject.Find("Canvas").transform.FindChild("RPStats").FindChild("Panel").FindChild("RP").GetComponent<Text>();
        rpsText = GameObject.Find("Canvas").transform.FindChild("RPStats").FindChild("Panel").FindChild("RPS").GetComponent<Text>();
        rpmText = GameObject.Find("Canvas").transform.FindChild("RPStats").FindChild("Panel").FindChild("RPM").GetComponent<Text>();
        rptmText = GameObject.Find("Canvas").transform.FindChild("RPStats").FindChild("Panel").FindChild("RPTM").GetComponent<Text>();
        rpbText = GameObject.Find("Canvas").transform.FindChild("RPStats").FindChild("Panel").FindChild("RPB").GetComponent<Text>();

        // Each child of Content is one tier row, in the same order as the price tables, so Content
        // may hold no more rows than the nine tiers.
        Transform r = GameObject.Find("Canvas").transform.FindChild("Research").FindChild("Rect").FindChild("Content");
        int totalChildren = r.childCount;
        for (int i = 0; i < totalChildren; i++)
        {
            texts.Add(r.GetChild(i).FindChild("Header").GetComponent<Text>());
            texts.Add(r.GetChild(i).FindChild("Cost").GetComponent<Text>());
            texts.Add(r.GetChild(i).FindChild("RPS").GetComponent<Text>());
            texts.Add(r.GetChild(i).FindChild("Own").GetComponent<Text>());
            texts.Add(r.GetChild(i).FindChild("TotalRPS").GetComponent<Text>());
            buttons.Add(r.GetChild(i).FindChild("Buy1").GetComponent<Button>());
            buttons.Add(r.GetChild(i).FindChild("Buy10").GetComponent<Button>());
            buttons.Add(r.GetChild(i).FindChild("BuyMax").GetComponent<Button>());
        }

        // Row i owns texts i*5 to i*5+4 (header, cost, gain, owned, total) and buttons i*3 to
        // i*3+2 (Buy1, Buy10, BuyMax); with nothing owned, the cost is just the base price.
        for (int i = 0; i < texts.Count / 5; i++)
        {
            texts[i * 5 + 1].text = "Cost: " + HelperClass.NumToString(basePrices[i]);
            texts[i * 5 + 2].text = "+" + HelperClass.NumToString(baseRPS[i]) + " RP/s";
            texts[i * 5 + 3].text = "(own: " + HelperClass.NumToString(myResearh[i]) + ")";
            texts[i * 5 + 4].text = "RP/s: " + HelperClass.NumToString(myResearh[i] * baseRPS[i]);
        }

        // Button states refresh every 0.4 seconds from the start, because myRP keeps rising
        // between purchases.
        InvokeRepeating("UpdateButtons", 0, 0.4f);
        RecalculateRPS();
        // Sets the level multiplier to 1 and recalculates rps with it; LevelsScript later replaces
        // it with the level number.
        UpdateMultiplier(1);
    }

    /// <summary>
    /// Bonus points go into pool, not myRP, so they reach the spendable total gradually through
    /// Update.
    /// </summary>
    public void AddRP(double amount)
    {
        pool += amount;
        rpbText.text = "+" + HelperClass.RemoveZeros(HelperClass.NumToString(amount)) + " RP";
        StopCoroutine("FadeOutAddedRP");
        StartCoroutine("FadeOutAddedRP");
    }

    IEnumerator FadeOutAddedRP()
    {
        float a = 1f;
        
        while (a >= 0f)
        {
            rpbText.color = new Color(rpbText.color.r, rpbText.color.g, rpbText.color.b, a);
            
            yield return new WaitForSeconds(0.1f);
            
            a -= 0.08f;
        }
        
        rpbText.color = new Color(rpbText.color.r, rpbText.color.g, rpbText.color.b, 0f);
    }
    
    void Update()
    {
        timer += Time.deltaTime;
        // Income is added in one lump once more than a second has passed; resetting the timer to
        // zero drops any overshoot, so slow frames stretch the interval slightly.
        if (timer > 1)
        {
            pool += rps;
            timer = 0;
        }
        // Each frame moves one sixtieth of the pool into myRP: with 60 in the pool, 1 moves and 59
        // remains. The move happens per frame, so drain speed follows the frame rate and the pool
        // only approaches zero.
        myRP += pool / 60;
        pool -= pool / 60;
        rpText.text = "Research Points: " + HelperClass.NumToString(myRP);
    }

    /// <summary>
    /// Sums baseRPS × owned over every tier, then applies both multipliers; three tier-0 units and
    /// one tier-1 unit give 3 + 25 = 28, and a level multiplier of 2 makes that 56.
    /// </summary>
    public void RecalculateRPS()
    {
        rps = 0;
        for (int i = 0; i < basePrices.Count; i++)
        {
            rps += baseRPS[i] * myResearh[i];
        }
        rps *= rpsMultiplier;
        rps *= rpsTMultiplier;

        rpsText.text = "Research Points/s: " + HelperClass.NumToString(rps);
    }

    public void UpdateButtons()
    {
        for (int i = 0; i < buttons.Count / 3; i++)
        {
            // Buy1 and BuyMax share one test, since both need at least the next unit's price.
            if (myRP >= basePrices[i] * System.Math.Pow(growingRate,myResearh[i]))
            {
                buttons[i * 3].interactable = true;
                buttons[i * 3 + 2].interactable = true;
            }
            else
            {
                buttons[i * 3].interactable = false;
                buttons[i * 3 + 2].interactable = false;
            }
            // Buy10 is enabled only when myRP covers the fixed 20.3038× price that Buy charges for
            // ten units.
            if (myRP >= 20.3038 * basePrices[i] * System.Math.Pow(growingRate, myResearh[i]))
            {
                buttons[i * 3 + 1].interactable = true;
            }
            else
            {
                buttons[i * 3 + 1].interactable = false;
            }
        }
    }

    /// <summary>
    /// id encodes both row and action: id / 3 is the tier, and id % 3 picks Buy1, Buy10 or BuyMax
    /// in button order, so id 8 means BuyMax on tier 2.
    /// </summary>
    public void Buy(int id)
    {
        if (id % 3 == 0)
        {
            if (myRP >= basePrices[id / 3] * System.Math.Pow(growingRate, myResearh[id / 3]))
            {
                myRP -= basePrices[id / 3] * System.Math.Pow(growingRate, myResearh[id / 3]);
                myResearh[id / 3]++;
            }
        }
        else if (id % 3 == 1)
        {
            if (myRP >= 20.3038 * basePrices[id / 3] * System.Math.Pow(growingRate, myResearh[id / 3]))
            {
                myRP -= 20.3038 * basePrices[id / 3] * System.Math.Pow(growingRate, myResearh[id / 3]);
                // Ten units are added for one combined charge, so afterwards the next price is
                // growingRate^10 times higher.
                myResearh[id / 3] += 10;
            }
        }
        else
        {
            // Buys one unit at a time at the rising price until the next unit is unaffordable;
            // with 30 RP on an empty tier 0, it pays 10 and then 11.5, owns 2, and stops with 8.5
            // left, short of 13.225.
            while (myRP >= basePrices[id / 3] * System.Math.Pow(growingRate, myResearh[id / 3]))
            {
                myRP -= basePrices[id / 3] * System.Math.Pow(growingRate, myResearh[id / 3]);
                myResearh[id / 3]++;
            }
        }

        
        // Buttons refresh right away, so they reflect the lower myRP before the next 0.4-second
        // tick.
        RecalculateRPS();
        UpdateButtons();
        texts[id / 3 * 5 + 1].text = "Cost: " + HelperClass.NumToString(basePrices[id / 3] * System.Math.Pow(growingRate, myResearh[id / 3]));
        texts[id / 3 * 5 + 2].text = "+" + HelperClass.NumToString(baseRPS[id / 3]) + " RP/s";
        texts[id / 3 * 5 + 3].text = "(own: " + HelperClass.NumToString(myResearh[id / 3]) + ")";
        // The row total shows raw baseRPS × owned, without the multipliers that rps includes.
        texts[id / 3 * 5 + 4].text = "RP/s: " + HelperClass.NumToString(myResearh[id / 3] * baseRPS[id / 3]);
    }

    /// <summary>
    /// Rewrites every row from the current owned counts and applies growingRate to the cost, unlike
    /// the Init loop, which shows base prices.
    /// </summary>
    public void UpdateTexts()
    {
        for (int i = 0; i < texts.Count / 5; i++)
        {
            texts[i * 5 + 1].text = "Cost: " + HelperClass.NumToString(basePrices[i] * System.Math.Pow(growingRate, myResearh[i]));
            texts[i * 5 + 2].text = "+" + HelperClass.NumToString(baseRPS[i]) + " RP/s";
            texts[i * 5 + 3].text = "(own: " + HelperClass.NumToString(myResearh[i]) + ")";
            texts[i * 5 + 4].text = "RP/s: " + HelperClass.NumToString(myResearh[i] * baseRPS[i]);
        }
    }

    /// <summary>
    /// Replaces the level multiplier rather than compounding it, then recomputes rps so income uses
    /// the new value at once.
    /// </summary>
    public void UpdateMultiplier(double multiplier)
    {
        rpsMultiplier = multiplier;
        rpmText.text = "Level Multiplier: x" + HelperClass.NumToString(rpsMultiplier);
        RecalculateRPS();
    }

    /// <summary>
    /// Sets the tier multiplier, which scales rps on top of the level multiplier.
    /// </summary>
    public void UpdateTMultiplier(double multiplier)
    {
        rpsTMultiplier = multiplier;
        rptmText.text = "Tier Multiplier: x" + HelperClass.NumToString(rpsTMultiplier);
        RecalculateRPS();
    }
}
