/*
 * Tracks the player's experience and level and shows them on the canvas. Experience arrives
 * through either AddExp overload, and each one compares the running total against a threshold from
 * GetExp. The running total is never reduced on level-up, and one gain may pass several levels at
 * once. When the level changes, the new level goes to ResearchScript, UpgradesScript and the save
 * component, and a Fibonacci-based multiplier goes to StatsScript. Init fills the text and
 * component references the other methods use.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class LevelsScript : MonoBehaviour
{
    
    /// <summary>
    /// Cumulative experience: levelling compares it against desiredExp without subtracting, so
    /// every threshold is a running total.
    /// </summary>
    public double myExp;
    /// <summary>
    /// Experience total at which the level next rises; Init recomputes it from GetExp(level), so
    /// this starting value is replaced.
    /// </summary>
    public double desiredExp = 100;
	public int level=1; //is next level

    private Text expText, levelText, addedExpText;
    private ResearchScript rs;
    private StatsScript sts;
    private UpgradesScript ups;


    public void Init()
    {
        expText		= GameObject.Find("Canvas").transform.FindChild("LevelStats").FindChild("Exp").GetComponent<Text>();
		levelText	= GameObject.Find("Canvas").transform.FindChild("LevelStats").FindChild("Level").GetComponent<Text>();
		addedExpText= GameObject.Find("Canvas").transform.FindChild("LevelStats").FindChild("ExpAdded").GetComponent<Text>();
		rs			= GetComponent<ResearchScript> ();
        sts 		= GameObject.Find("ShapesPool").GetComponent<StatsScript>();
        ups 		= GetComponent<UpgradesScript>();

        desiredExp = System.Math.Round(GetExp(level));

        UpdateTexts();
    }

    public void AddExp(int cID, bool showAdded)
    {
        myExp += HelperClass.GetInfo(cID).exp;
        
        if (showAdded)
        {
            // Headers longer than 15 characters are cut to their first 15 and marked with two
            // dots, which keeps the popup short.
            if (HelperClass.GetInfo(cID).header.Length > 15)
            {
                addedExpText.text = "+" + HelperClass.RemoveZeros(HelperClass.NumToString(HelperClass.GetInfo(cID).exp)) + " (" + HelperClass.GetInfo(cID).header.Substring(0, 15) + "..)";
            }
            else
            {
                addedExpText.text = "+" + HelperClass.RemoveZeros(HelperClass.NumToString(HelperClass.GetInfo(cID).exp)) + " (" + HelperClass.GetInfo(cID).header + ")";
            }
            // Restarting the fade puts alpha back at full, so a quick second gain does not show a
            // half-faded popup.
            StopCoroutine("FadeOutAddedExp");
            StartCoroutine("FadeOutAddedExp");
        }

        bool change = false;
        // A loop rather than an if, so one large gain can cross several thresholds; at level 1
        // (threshold 58) with 140 total exp, level becomes 2 (threshold 132) and then 3 (threshold
        // 228).
        while (myExp >= desiredExp)
        {
            change = true;

            level++;
            desiredExp = System.Math.Round(GetExp(level));
        }
        
        // Dependents are told once per gain, with the final level only, not once for each level
        // passed.
        if (change)
        {
            // ResearchScript gets the level number itself as its multiplier, while StatsScript
            // gets the square-root value from Multiplier.
            rs.UpdateMultiplier(level);
            sts.UpdateSpeedMultiplier(Multiplier(level));
            ups.UpdateLevel(level);
			//save sync
			GetComponent<SaveClass>().UpdateKongStatsLevel (level);
        }
        UpdateTexts();
    }

    public void AddExp(double amount)
    {
        myExp += amount;

        bool change = false;
        while (myExp >= desiredExp)
        {
            change = true;

            level++;
            desiredExp = System.Math.Round(GetExp(level));
        }
        
        if (change)
        {
            rs.UpdateMultiplier(level);
            sts.UpdateSpeedMultiplier(Multiplier(level));
            ups.UpdateLevel(level);
			//save sync
			GetComponent<SaveClass>().UpdateKongStatsLevel (level);
        }
        UpdateTexts();
    }

    public void UpdateTexts()
    {
        expText.text = "Exp: " + HelperClass.RemoveZeros(HelperClass.NumToString(myExp)) + "/" + HelperClass.RemoveZeros(HelperClass.NumToString(desiredExp));
        levelText.text = "Level: " + level;
    }

    /// <summary>
    /// Steps the pair (a, b) through n+1 Fibonacci moves starting at (1, 0.1) and returns the
    /// square root of a: n = 0 gives sqrt(0.1) ≈ 0.32, n = 1 gives sqrt(1.1) ≈ 1.05, and n = 2
    /// gives sqrt(1.2) ≈ 1.10.
    /// </summary>
    public static double Multiplier(int n) //Fibonacci with n offset
    {
        double a = 1;
        double b = 0.1;
        for (int i = 0; i < n+1; i++)
        {
            double cb = a;
            a = b;
            b = cb + b;
        }
        return System.Math.Sqrt(a);
    }

    /// <summary>
    /// Adds the same term level times, so the result is level × 50 × 1.15^level; level 2 gives 2 ×
    /// 50 × 1.3225 = 132.25, and level 0 gives 0.
    /// </summary>
    public double GetExp(int level)
    {
        double total = 0;    
        for (int i = 0; i < level; i++) 
        {
            total += 50  * System.Math.Pow(1.15, level);
        }
        
        // 50 * 1.15 comes out as 57.49999999999999; rounding off that float error keeps level 1
        // at the 57.5 that rounds to 58.
        return System.Math.Round(total, 9);
    }


    IEnumerator FadeOutAddedExp()
    {
        float a = 1f;
        
        // Alpha drops by 0.08 every 0.1 seconds, so about 13 steps (roughly 1.3 seconds) pass
        // before it goes below zero.
        while (a >= 0f)
        {
            addedExpText.color = new Color(addedExpText.color.r, addedExpText.color.g, addedExpText.color.b, a);
            
            yield return new WaitForSeconds(0.1f);
            
            a -= 0.08f;
        }
        
        // The loop's last write leaves a faint alpha near 0.04, so this line hides the text fully.
        addedExpText.color = new Color(addedExpText.color.r, addedExpText.color.g, addedExpText.color.b, 0f);
    }
}
