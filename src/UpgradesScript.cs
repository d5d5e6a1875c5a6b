/*
 * Runs a tiered upgrade shop: a catalogue of 63 upgrades in seven tiers of nine, a panel of nine
 * buttons that shows the current tier, and a player object whose visible parts follow what has
 * been bought. InitUpgrades caches the UI and sibling components and fills the catalogue, so it
 * has to run before InitPurchases and before any button handler. Each button id maps to catalogue
 * entry id + (tier - 1) * 9, while upgradesHave only records the nine buttons of the current tier.
 * Buying spends research points from ResearchScript, passes the upgrade's effect to StatsScript
 * and reveals a part on the player. Moving up a tier needs level tier * 25 and all nine bought; it
 * then clears the flags, adds 10% auto collect and doubles the multiplier handed to
 * ResearchScript.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lives on the same object as LevelsScript and ResearchScript, which InitUpgrades reads with
/// GetComponent.
/// </summary>
public class UpgradesScript : MonoBehaviour {

    private Vector3[] panelPoses; // sets the position of the info panel depending on which button is pressed
    /// <summary>
    /// Floating description panel, shown by ShowInfo and hidden by HideInfo through its scale.
    /// </summary>
    private Transform infoPanel;
    private Transform upgradesPanel; // the panel with the upgrades inside
    /// <summary>
    /// Expected to run from 1 to 7: lookups use (tier - 1) * 9, so tier 3 starts at entry 18, and
    /// tier 7 hides the NextTier button.
    /// </summary>
    public int tier; // the tier we are on
    /// <summary>
    /// Indexed by button position 0 to 8, not by catalogue index; ResetUpgrades replaces it with
    /// nine false values on each tier change, and InitPurchases reads it, so it must be set before
    /// that call.
    /// </summary>
    public bool[] upgradesHave; // true / false for the upgrades we have in the current tier
    public bool isOpen; // tells us if the upgrades panel is opened
    /// <summary>
    /// Filled by InitUpgrades with nine entries per tier, in button order.
    /// </summary>
    private List<Upgrade> upgrades; // list of all upgrade objects
    private Text infoPanelHeader, infoPanelDesc, infoPanelEffect, infoPanelCost, autoCollectT, reqLevelT;
    /// <summary>
    /// Holds the research point balance myRP that Buy checks and lowers, and receives the tier
    /// multiplier.
    /// </summary>
    private ResearchScript rs;
    /// <summary>
    /// Receives each bought upgrade's effect through UpdateSpeedUpgrades.
    /// </summary>
    private StatsScript sts;
    /// <summary>
    /// vSprite marks an owned upgrade button, xSprite an unowned one.
    /// </summary>
    public Sprite vSprite, xSprite;
    /// <summary>
    /// The NextTier button; its interactable state is what holds the all-upgrades rule, since
    /// TierUp itself checks only the level.
    /// </summary>
    private Button buttonTier;
    /// <summary>
    /// Its autoKillRate is kept equal to autoCollectP.
    /// </summary>
    private ShapeSpanwer sps;
    public int autoCollectP; //percent of autocollect atoms

    /// <summary>
    /// Prefab that InitPurchases instantiates as the new object named Player.
    /// </summary>
    public GameObject defaultPlayer;
    /// <summary>
    /// Source of the player level that is compared against tier * 25.
    /// </summary>
    private LevelsScript lvs;

    public void InitUpgrades()
    {
        // Three columns at x 47, 127, 207 and three rows at y 30, -50, -130, indexed by button id;
        // id 4 gives (127, -50), the middle cell.
        panelPoses = new Vector3[] {
            new Vector3(47f, 30f, 0), new Vector3(127f, 30f, 0), new Vector3(207f, 30f, 0),
            new Vector3(47f, -50f, 0), new Vector3(127f, -50f, 0), new Vector3(207f, -50f, 0),
            new Vector3(47f, -130f, 0), new Vector3(127f, -130f, 0), new Vector3(207f, -130f, 0)};

        // All lookups go by child name under Canvas, so renaming any of these scene objects makes
        // initialization fail with a null reference.
        upgradesPanel = GameObject.Find("Canvas").transform.FindChild("Upgrades");
        infoPanel = upgradesPanel.FindChild("Panel");
        infoPanelHeader = infoPanel.FindChild("Header").GetComponent<Text>();
        infoPanelDesc = infoPanel.FindChild("Desc").GetComponent<Text>();
        infoPanelEffect = infoPanel.FindChild("Effect").GetComponent<Text>();
        infoPanelCost = infoPanel.FindChild("Cost").GetComponent<Text>();
        autoCollectT = GameObject.Find("Canvas").transform.FindChild("LevelStats").FindChild("AutoC").GetComponent<Text>();
        lvs = GetComponent<LevelsScript>();
        rs = GetComponent<ResearchScript>();
        // StatsScript and ShapeSpanwer both sit on the ShapesPool object, not on this one.
        sts = GameObject.Find("ShapesPool").GetComponent<StatsScript>();
        sps = GameObject.Find("ShapesPool").GetComponent<ShapeSpanwer>();
        buttonTier = GameObject.Find("Canvas").transform.FindChild("Upgrades").FindChild("NextTier").GetComponent<Button>();
        reqLevelT = GameObject.Find("Canvas").transform.FindChild("Upgrades").FindChild("NextTier").FindChild("Req").GetComponent<Text>();

        // Entries 0 to 8 form tier 1 and each later block of nine is the next tier; ShowOnPlayer's
        // cases use the same indices, so inserting or moving an entry shifts the button, cost and
        // player part of every later upgrade.
        upgrades = new List<Upgrade>()
        {
            new Upgrade("First Ring", "Add the first electron to orbit the nucleus.", 2, 100),
            new Upgrade("Larger Nucleus", "Add more protons and neutrons to move even faster", 3, 1000),
            new Upgrade("Unstable Atom", "The atom is out of balance", 4, 9876),
            new Upgrade("Second Ring", "Add another electron to orbit the nucleus", 3, 25000),
            new Upgrade("Larger Nucleus", "Add more protons and neutrons to move even faster", 3, 50000),
            new Upgrade("Radioactive Leak", "Some radiation is escaping", 4, 1e5),
            new Upgrade("Third Ring", "Add another electron to orbit the nucleus", 2, 5e5),
            new Upgrade("Larger Nucleus", "Add more protons and neutrons to move even faster", 3, 1e6),
            new Upgrade("Fire Up", "Ignite the atom to gain more speed", 5, 5e6)
        };

        // Entries 9 to 17, tier 2.
        upgrades.Add(new Upgrade("Eyes", "The amoeba can see better and has more confidence to move faster", 3, 7500000));
        upgrades.Add(new Upgrade("Tail", "The tail gives your amoeba aerodynamic shape", 3, 15000000));
        upgrades.Add(new Upgrade("Wings", "The amoeba can fly now!", 2, 25000000));
        upgrades.Add(new Upgrade("Golden Body", "Gold is a soft metal, which means you can go faster", 4, 50000000));
        upgrades.Add(new Upgrade("Stripes", "The amoeba can move faster with camouflage, it doesn't need to be so cautious", 2, 100000000));
        upgrades.Add(new Upgrade("Slime", "Less friction is faster", 2, 175000000));
        upgrades.Add(new Upgrade("Front Spikes", "The amoeba is more intimidating", 3, 300000000));
        upgrades.Add(new Upgrade("Back Spikes", "The amoeba is more intimidating", 4, 500000000));
        upgrades.Add(new Upgrade("Mitosis", "The beginning of amoeba army", 5, 1000000000));

        // worms ---

        upgrades.Add(new Upgrade("Eyes", "The Worm can see better and has more confidence to move faster", 2, 1500000000));
        upgrades.Add(new Upgrade("Tounge", "The worm can eat, have more energy, and sprint", 3, 2500000000));
        upgrades.Add(new Upgrade("Hat", "The worm is fancier", 2, 4000000000));
        upgrades.Add(new Upgrade("Lava body", "The worm is more intimidating", 3, 8000000000));
        upgrades.Add(new Upgrade("Legs", "The worm can walk now, which is much faster than crawling", 4, 22000000000));
        upgrades.Add(new Upgrade("Double Hat", "The worm is fancier", 4, 40000000000));
        upgrades.Add(new Upgrade("Tail", "The tail gives your worm aerodynamic shape", 3, 55555000000));
        upgrades.Add(new Upgrade("Wings", "The worm can fly!", 3, 70000000000));
        upgrades.Add(new Upgrade("Final hat", "The ultimate hat form", 5, 100000000000));

        // apple ---
        upgrades.Add(new Upgrade("Face", "The apple is ready for haloween", 4, 150000000000));
        upgrades.Add(new Upgrade("Leaf", "The apple can do photosynthesis to produce sugar", 4, 175000000000));
        upgrades.Add(new Upgrade("Double Apple", "Better two apples than one on the tree", 2, 300000000000));
        upgrades.Add(new Upgrade("Stick", "Preparations for the future", 3, 500000000000));
        upgrades.Add(new Upgrade("Worm", "The apple has a good reason to run", 2, 800000000000));
        upgrades.Add(new Upgrade("Triple apple", "You can bake a pie with all those apples", 3, 1300000000000));
        upgrades.Add(new Upgrade("Orange", "An orange to cheer the apple", 2, 1600000000000));
        upgrades.Add(new Upgrade("Banana", "A banana to cheer the apple", 3, 2000000000000));
        upgrades.Add(new Upgrade("Candied Apple", "Good thing we put a stick otherwise everything would have been sticky", 5, 2500000000000));

        // Entries 36 to 44, tier 5.
        upgrades.Add(new Upgrade("Fire", "Everyone runs faster when they are on fire", 4, 3500000000000));
        upgrades.Add(new Upgrade("Sunglasses", "Use the solarpower to produce more energy", 3, 5000000000000));
        upgrades.Add(new Upgrade("Samurai Hat", "Inherit the samurai's speed", 3, 10000000000000));
        upgrades.Add(new Upgrade("Ice Surface", "The surface has less friction", 3, 30000000000000));
        upgrades.Add(new Upgrade("Skates", "Those boots are more suitable for ice", 3, 70000000000000));
        upgrades.Add(new Upgrade("Ghost", "This ghost will definitely triple your speed", 3, 120000000000000));
        upgrades.Add(new Upgrade("Gloves", "Gloves to keep you warm", 2, 150000000000000));
        upgrades.Add(new Upgrade("Speed Suit", "This suit is guaranteed to make you faster", 2, 200000000000000));
        upgrades.Add(new Upgrade("Ice Cream", "Sugar rush", 5, 270000000000000));

        // Entries 45 to 53, tier 6.
        upgrades.Add(new Upgrade("Turbo", "Gives your car a speed boost", 2, 300000000000000));
        upgrades.Add(new Upgrade("Lights", "You can see where you go now", 3, 500000000000000));
        upgrades.Add(new Upgrade("Tornado", "A good reason to push that gas pedal", 4, 800000000000000));
        upgrades.Add(new Upgrade("Double Turbo", "Two are better than one", 2, 1300000000000000));
        upgrades.Add(new Upgrade("Better Engine", "More HP, push the engine to it's limit", 3, 2000000000000000));
        upgrades.Add(new Upgrade("Spoiler", "The spoiler gives the car aerodynamic shape", 4, 4000000000000000));
        upgrades.Add(new Upgrade("Golden Wheels", "It might not be practical but it is cool", 2, 8000000000000000));
        upgrades.Add(new Upgrade("Secured Windows", "Some bullet proof windows, just in case", 3, 15000000000000000));
        upgrades.Add(new Upgrade("Presidential Car", "This ultra fancy car is extremely fast", 5, 25000000000000000));

        // Spaceship ---

        upgrades.Add(new Upgrade("Pilot", "Take control of the spaceship", 3, 40000000000000000));
        upgrades.Add(new Upgrade("Meteor", "Danger detected, speeding up", 3, 80000000000000000));
        upgrades.Add(new Upgrade("Antenna", "Do you get any signal?", 3, 130000000000000000));
        upgrades.Add(new Upgrade("Flight Engineer", "Monitors the complex spaceship systems", 4, 185000000000000000));
        upgrades.Add(new Upgrade("Light Beam", "Converts some objects to pure energy", 4, 240000000000000000));
        upgrades.Add(new Upgrade("Protective Dome", "Fly fearlessly through space", 4, 350000000000000000));
        upgrades.Add(new Upgrade("Navigator", "Flying the right direction", 3, 500000000000000000));
        upgrades.Add(new Upgrade("Exhaust", "Pushes the spaceship with some star dust", 3, 700000000000000000));
        upgrades.Add(new Upgrade("Landing Wheels", "Preparing for the end of the journey", 8, 1000000000000000000));
    }

    /// <summary>
    /// Rebuilds the player and the tier UI from the current tier, upgradesHave and level, using the
    /// references InitUpgrades cached.
    /// </summary>
    public void InitPurchases()
    {
        // DestroyImmediate rather than Destroy, so that the GameObject.Find("Player") calls below
        // find the new instance and not the old one, which Destroy would leave in place until the
        // end of the frame.
        DestroyImmediate(GameObject.Find("Player").gameObject);

        GameObject player = Instantiate(defaultPlayer) as GameObject;
        player.name = "Player";

        // Tier 7 is the last, so the NextTier button and its requirement text are hidden.
        if(tier == 7)
        {
            buttonTier.gameObject.SetActive(false);
            reqLevelT.gameObject.SetActive(false);
        }else
        {
            buttonTier.gameObject.SetActive(true);
            reqLevelT.gameObject.SetActive(true);
            // The required level is tier * 25; at tier 2 this shows "Required lvl 50".
            reqLevelT.text = "(Required lvl " + (tier * 25) + " & all upgrades)";
            bool allBought = true;
            for (int i = 0; i < upgradesHave.Length; i++)
            {
                if (upgradesHave[i] == false)
                {
                    allBought = false;
                }
            }
            // The button is usable only when all nine flags are true and the level reaches tier *
            // 25; failing either check leaves it disabled.
            buttonTier.interactable = allBought;
            if (lvs.level < tier * 25)
            {
                buttonTier.interactable = false;
            }
        }

        // Tier 1 gives 0% and tier 4 gives 30%; TierUp keeps the same value by adding 10 per step.
        autoCollectP = 10 * (tier - 1); // adding a 10% rate for each tier
        autoCollectT.text = "Auto Collect: " + autoCollectP + "%";
        sps.autoKillRate = autoCollectP;
        // The multiplier is 2 to the power tier - 1: 1 at tier 1, 8 at tier 4.
        rs.UpdateTMultiplier(System.Math.Pow(2, (tier - 1)));

        // At tier 1 the prefab is left as it is; otherwise child "1" is removed and the child
        // named after the tier is shown.
        if(tier != 1)
        {
            Destroy(GameObject.Find("Player").transform.FindChild("1").gameObject);

            GameObject.Find("Player").transform.FindChild("" + tier).gameObject.SetActive(true);
        }

        // Replays the owned upgrades of the current tier: each button gets the tick sprite and is
        // locked, and ShowOnPlayer reveals its part on the new player.
        for (int i = 0; i < upgradesHave.Length; i++)
        {
            if (upgradesHave[i])
            {
                upgradesPanel.FindChild(i + "").GetChild(0).GetComponent<Image>().sprite = vSprite;
                upgradesPanel.FindChild(i + "").GetComponent<Button>().interactable = false; // we have this upgrade
                ShowOnPlayer(i);
            }
        }
    }

    // Use this for initialization
    void Start () {
    }

    /// <summary>
    /// Toggles the panel. Each fade is stopped by its string name before the other starts, so the
    /// two coroutines never write localScale at the same time.
    /// </summary>
    public void OpenUpgrades()
    { // once the upgrades button is pressed
        if (!isOpen)
        {
            StopCoroutine("FadeOut");
            StartCoroutine("FadeIn");
            isOpen = true;
        }
        else
        {
            CloseUpgrades();
        }
    }

    /// <summary>
    /// isOpen changes at once, before the fade has finished.
    /// </summary>
    public void CloseUpgrades()
    { // once the back button is pressed
        StopCoroutine("FadeIn");
        StartCoroutine("FadeOut");
        isOpen = false;
    }

    /// <summary>
    /// Fills the info panel for button id of the current tier; at tier 2, id 3 reads catalogue
    /// entry 12, Golden Body. The panel then moves to that button's grid cell and is shown by
    /// restoring its scale.
    /// </summary>
    public void ShowInfo(int id)
    { // once an upgrade button is pressed. id goes by the position of the button
        infoPanelHeader.text = upgrades[id + (tier-1) * 9].header;
        infoPanelDesc.text = upgrades[id + (tier-1) * 9].desc;
        infoPanelEffect.text = "Effect: x" + upgrades[id + (tier-1) * 9].effect + " Speed";
        // The cost goes through HelperClass formatting before display.
        infoPanelCost.text = "Cost: " + HelperClass.RemoveZeros(HelperClass.NumToString(upgrades[id + (tier - 1) * 9].cost) + " RP");
        infoPanel.localPosition = panelPoses[id];
        infoPanel.localScale = Vector3.one;
    }

    public void HideInfo()
    { // if the player clearly pressed on the x button
        // Hides by scaling to zero rather than deactivating, so ShowInfo only has to reset the
        // scale.
        infoPanel.localScale = Vector3.zero;
    }

    /// <summary>
    /// Does nothing when myRP is below the cost. Otherwise it spends the points, locks the button
    /// with the tick sprite, passes the effect to StatsScript, sets the flag and reveals the player
    /// part.
    /// </summary>
    public void Buy(int id)
    {
        // An equal balance is enough: with myRP 100 the First Ring at cost 100 is bought, leaving
        // 0.
        if(rs.myRP >= upgrades[id + (tier - 1) * 9].cost)
        {
            rs.myRP -= upgrades[id + (tier - 1) * 9].cost;
            upgradesPanel.FindChild(id + "").GetChild(0).GetComponent<Image>().sprite = vSprite;
            upgradesPanel.FindChild(id + "").GetComponent<Button>().interactable = false;
            sts.UpdateSpeedUpgrades(upgrades[id + (tier - 1) * 9].effect);
            upgradesHave[id] = true;
            ShowOnPlayer(id);

            // Enables NextTier when this purchase completes the set and the level is already high
            // enough; if the level is reached later, UpdateLevel makes the same check.
            if(lvs.level >= 25 * tier)
            {
                bool allBought = true;
                for (int i = 0; i < upgradesHave.Length; i++)
                {
                    if (upgradesHave[i] == false)
                    {
                        allBought = false;
                    }
                }
                if (allBought)
                {
                    buttonTier.interactable = true;
                }
            }
        }
    }

    /// <summary>
    /// Checks only the level; the all-upgrades rule relies on the NextTier button being
    /// interactable only after all nine are bought.
    /// </summary>
    public void TierUp()
    {
        if(tier * 25 <= lvs.level)
        {
            tier++; // we are on the next tier now
            // Clears the nine flags and resets the buttons, since the same nine buttons now map to
            // the next block of the catalogue.
            ResetUpgrades();

            if(tier == 7)
            {
                buttonTier.gameObject.SetActive(false);
                reqLevelT.gameObject.SetActive(false);
            }else
            {
                reqLevelT.text = "(Required lvl " + (tier * 25) + " & all upgrades)";
                // Stays disabled until Buy or UpdateLevel finds the new tier's set complete and
                // the level reached.
                buttonTier.interactable = false;
            }

            // Going from tier 3 to tier 4 raises 20% to 30%, matching 10 * (tier - 1) in
            // InitPurchases.
            autoCollectP += 10; // adding a 10% rate for each tier
            autoCollectT.text = "Auto Collect: " + autoCollectP + "%";
            sps.autoKillRate = autoCollectP;

            // At tier 4 this gives a multiplier of 8.
            rs.UpdateTMultiplier(System.Math.Pow(2,(tier-1)));
            // The previous tier's child is removed and the new tier's child is shown; at tier 4,
            // child "3" is destroyed and child "4" activated.
            Destroy(GameObject.Find("Player").transform.FindChild("" + (tier-1)).gameObject);
            GameObject.Find("Player").transform.FindChild("" + tier).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Replaces the flags with nine false values and gives all nine buttons, named 0 to 8 under the
    /// upgrades panel, the cross sprite and makes them clickable again.
    /// </summary>
    public void ResetUpgrades()
    {
        upgradesHave = new bool[9];

        for (int i = 0; i < upgradesHave.Length; i++)
        {
            upgradesPanel.FindChild(i + "").GetChild(0).GetComponent<Image>().sprite = xSprite;
            upgradesPanel.FindChild(i + "").GetComponent<Button>().interactable = true;
        }
        
    }

    /// <summary>
    /// Called with a new level; it can only enable NextTier, never disable it. At tier 2, level 50
    /// with all nine bought enables it, while level 49 leaves it unchanged.
    /// </summary>
    public void UpdateLevel(int level)
    {
        if(level >= 25 * tier)
        {
            bool allBought = true;
            for (int i = 0; i < upgradesHave.Length; i++)
            {
                if (upgradesHave[i] == false)
                {
                    allBought = false;
                }
            }
            if (allBought)
            {
                buttonTier.interactable = true;
            }
        }
    }

    // coroutines ---
    IEnumerator FadeIn()
    {
        // Steps of 0.08 give scales 0, 0.08 and so on up to 0.96, thirteen steps, then the line
        // after the loop snaps to exactly 1. WaitForSeconds resumes on a later frame, so each step
        // takes at least one frame.
        float scaleT = 0;

        while(scaleT <= 1)
        {
            upgradesPanel.localScale = Vector3.one * scaleT;
            yield return new WaitForSeconds(.001f);
            scaleT += 0.08f;
        }
        upgradesPanel.localScale = Vector3.one;
    }

    IEnumerator FadeOut()
    {
        // Runs from 1 down to about 0.04 in the same thirteen steps with a 0.01 s wait, then sets
        // the scale to zero so float drift cannot leave the panel partly visible.
        float scaleT = 1;

        while (scaleT >= 0)
        {
            upgradesPanel.localScale = Vector3.one * scaleT;
            yield return new WaitForSeconds(.01f);
            scaleT -= 0.08f;
        }
        upgradesPanel.localScale = Vector3.zero;
    }

    /// <summary>
    /// Reveals the player part for button id of the current tier by turning the id into a catalogue
    /// index and switching on it.
    /// </summary>
    public void ShowOnPlayer(int id)
    { // acutally makes the upgrade and makes changes to the player
        // At tier 3, id 2 gives 20, the worm's Hat.
        int realId = id + (tier - 1) * 9;
        // Each case enables objects under the child named after its tier, "1" to "7"; an index
        // with no case, such as one above 62, changes nothing.
        switch (realId)
        {
            case 0:
                GameObject.Find("Player").transform.FindChild("1").FindChild("Ring1").gameObject.SetActive(true);break;
            case 1:
                GameObject.Find("Player").transform.FindChild("1").FindChild("Body").FindChild("Atom2").gameObject.SetActive(true); break;
            case 2:
                // This upgrade turns on a SinMovement component instead of showing an object.
                GameObject.Find("Player").transform.FindChild("1").FindChild("Body").GetComponent<SinMovement>().enabled = true; break;
            case 3:
                GameObject.Find("Player").transform.FindChild("1").FindChild("Ring2").gameObject.SetActive(true); break;
            case 4:
                GameObject.Find("Player").transform.FindChild("1").FindChild("Body").FindChild("Atom3").gameObject.SetActive(true); break;

            case 5:
                GameObject.Find("Player").transform.FindChild("1").FindChild("Radioactive").gameObject.SetActive(true); break;
            case 6:
                GameObject.Find("Player").transform.FindChild("1").FindChild("Ring3").gameObject.SetActive(true); break;
            case 7:
                GameObject.Find("Player").transform.FindChild("1").FindChild("Body").FindChild("Atom4").gameObject.SetActive(true); break;
            case 8:
                GameObject.Find("Player").transform.FindChild("1").FindChild("Fire1").gameObject.SetActive(true); break;
            case 9:
                GameObject.Find("Player").transform.FindChild("2").FindChild("MainBody").FindChild("Eyes").gameObject.SetActive(true); break;
            case 10:
                GameObject.Find("Player").transform.FindChild("2").FindChild("MainBody").FindChild("Tail").gameObject.SetActive(true); break;
            case 11:
                GameObject.Find("Player").transform.FindChild("2").FindChild("MainBody").FindChild("Wings").gameObject.SetActive(true); break;
            case 12:
                GameObject.Find("Player").transform.FindChild("2").FindChild("MainBody").FindChild("GoldenBody").gameObject.SetActive(true); break;
            case 13:
                GameObject.Find("Player").transform.FindChild("2").FindChild("MainBody").FindChild("Stripes").gameObject.SetActive(true); break;
            case 14:
                GameObject.Find("Player").transform.FindChild("2").FindChild("MainBody").FindChild("Slime").gameObject.SetActive(true); break;
            case 15:
                GameObject.Find("Player").transform.FindChild("2").FindChild("MainBody").FindChild("FrontSpikes").gameObject.SetActive(true); break;
            case 16:
                GameObject.Find("Player").transform.FindChild("2").FindChild("MainBody").FindChild("BackSpikes").gameObject.SetActive(true); break;
            case 17:
                GameObject.Find("Player").transform.FindChild("2").FindChild("MainBody1").gameObject.SetActive(true); break;

            case 18:
                GameObject.Find("Player").transform.FindChild("3").FindChild("Body").FindChild("Eyes").gameObject.SetActive(true); break;
            case 19:
                GameObject.Find("Player").transform.FindChild("3").FindChild("Body").FindChild("Tounge").gameObject.SetActive(true); break;
            case 20:
                GameObject.Find("Player").transform.FindChild("3").FindChild("Body").FindChild("Hat").gameObject.SetActive(true); break;
            case 21:
                GameObject.Find("Player").transform.FindChild("3").FindChild("Body").FindChild("LavaBody").gameObject.SetActive(true); break;
            case 22:
                GameObject.Find("Player").transform.FindChild("3").FindChild("Body").FindChild("Legs").gameObject.SetActive(true); break;
            case 23:
                GameObject.Find("Player").transform.FindChild("3").FindChild("Body").FindChild("Hat2").gameObject.SetActive(true); break;
            case 24:
                GameObject.Find("Player").transform.FindChild("3").FindChild("Body").FindChild("Tail").gameObject.SetActive(true); break;
            case 25:
                // Both wings are shown by the same upgrade.
                GameObject.Find("Player").transform.FindChild("3").FindChild("Body").FindChild("Wing1").gameObject.SetActive(true);
                GameObject.Find("Player").transform.FindChild("3").FindChild("Body").FindChild("Wing2").gameObject.SetActive(true); break;
            case 26:
                GameObject.Find("Player").transform.FindChild("3").FindChild("Body").FindChild("Hat3").gameObject.SetActive(true); break;

            case 27:
                GameObject.Find("Player").transform.FindChild("4").FindChild("Apple1").FindChild("Face").gameObject.SetActive(true); break;
            case 28:
                GameObject.Find("Player").transform.FindChild("4").FindChild("Apple1").FindChild("Leaf").gameObject.SetActive(true); break;
            case 29:
                GameObject.Find("Player").transform.FindChild("4").FindChild("Apple1").FindChild("Apple2").gameObject.SetActive(true); break;
            case 30:
                GameObject.Find("Player").transform.FindChild("4").FindChild("Apple1").FindChild("Stick").gameObject.SetActive(true); break;
            case 31:
                GameObject.Find("Player").transform.FindChild("4").FindChild("Worm").gameObject.SetActive(true); break;
            case 32:
                GameObject.Find("Player").transform.FindChild("4").FindChild("Apple1").FindChild("Apple3").gameObject.SetActive(true); break;
            case 33:
                // Orange and Banana share the Rotator parent, so both cases activate it and either
                // one can be bought first.
                GameObject.Find("Player").transform.FindChild("4").FindChild("Rotator").gameObject.SetActive(true);
                GameObject.Find("Player").transform.FindChild("4").FindChild("Rotator").FindChild("Orange").gameObject.SetActive(true); break;
            case 34:
                GameObject.Find("Player").transform.FindChild("4").FindChild("Rotator").gameObject.SetActive(true);
                GameObject.Find("Player").transform.FindChild("4").FindChild("Rotator").FindChild("Banana").gameObject.SetActive(true); break;
            case 35:
                GameObject.Find("Player").transform.FindChild("4").FindChild("Apple1").FindChild("Sugar").gameObject.SetActive(true); break;

            case 36:
                GameObject.Find("Player").transform.FindChild("5").FindChild("Person").FindChild("Fire").gameObject.SetActive(true); break;
            case 37:
                GameObject.Find("Player").transform.FindChild("5").FindChild("Person").FindChild("Sunglasses").gameObject.SetActive(true); break;
            case 38:
                GameObject.Find("Player").transform.FindChild("5").FindChild("Person").FindChild("Hat").gameObject.SetActive(true); break;
            case 39:
                GameObject.Find("Player").transform.FindChild("5").FindChild("Ice").gameObject.SetActive(true); break;
            case 40:
                GameObject.Find("Player").transform.FindChild("5").FindChild("Person").FindChild("Shoes").gameObject.SetActive(true); break;
            case 41:
                GameObject.Find("Player").transform.FindChild("5").FindChild("Ghost").gameObject.SetActive(true); break;
            case 42:
                GameObject.Find("Player").transform.FindChild("5").FindChild("Person").FindChild("Gloves").gameObject.SetActive(true); break;
            case 43:
                GameObject.Find("Player").transform.FindChild("5").FindChild("Person").FindChild("Suit").gameObject.SetActive(true); break;
            case 44:
                GameObject.Find("Player").transform.FindChild("5").FindChild("Person").FindChild("IceCream").gameObject.SetActive(true); break;

            case 45:
                GameObject.Find("Player").transform.FindChild("6").FindChild("Car").FindChild("Turbo1").gameObject.SetActive(true); break;
            case 46:
                GameObject.Find("Player").transform.FindChild("6").FindChild("Car").FindChild("Lights").gameObject.SetActive(true); break;
            case 47:
                GameObject.Find("Player").transform.FindChild("6").FindChild("Blizzard").gameObject.SetActive(true); break;
            case 48:
                GameObject.Find("Player").transform.FindChild("6").FindChild("Car").FindChild("Turbo2").gameObject.SetActive(true); break;
            case 49:
                GameObject.Find("Player").transform.FindChild("6").FindChild("Car").FindChild("Engine").gameObject.SetActive(true); break;
            case 50:
                GameObject.Find("Player").transform.FindChild("6").FindChild("Car").FindChild("Spoiler").gameObject.SetActive(true); break;
            case 51:

                // Golden wheels replace the plain ones: WheelG1 and WheelG2 are shown, and Wheel1
                // and Wheel2 are hidden.
                GameObject.Find("Player").transform.FindChild("6").FindChild("Car").FindChild("WheelG1").gameObject.SetActive(true);
                GameObject.Find("Player").transform.FindChild("6").FindChild("Car").FindChild("WheelG2").gameObject.SetActive(true);
                GameObject.Find("Player").transform.FindChild("6").FindChild("Car").FindChild("Wheel1").gameObject.SetActive(false);
                GameObject.Find("Player").transform.FindChild("6").FindChild("Car").FindChild("Wheel2").gameObject.SetActive(false);
                break;
            case 52:
                GameObject.Find("Player").transform.FindChild("6").FindChild("Car").FindChild("BlackWindows").gameObject.SetActive(true); break;
            case 53:
                GameObject.Find("Player").transform.FindChild("6").FindChild("Car").FindChild("BlackCar").gameObject.SetActive(true); break;

            case 54:
                GameObject.Find("Player").transform.FindChild("7").FindChild("Main").FindChild("Pilot1").gameObject.SetActive(true); break;
            case 55:
                GameObject.Find("Player").transform.FindChild("7").FindChild("Comit").gameObject.SetActive(true); break;
            case 56:
                GameObject.Find("Player").transform.FindChild("7").FindChild("Main").FindChild("Antena").gameObject.SetActive(true); break;
            case 57:
                GameObject.Find("Player").transform.FindChild("7").FindChild("Main").FindChild("Pilot2").gameObject.SetActive(true); break;
            case 58:
                GameObject.Find("Player").transform.FindChild("7").FindChild("Main").FindChild("LightBeam").gameObject.SetActive(true); break;
            case 59:
                GameObject.Find("Player").transform.FindChild("7").FindChild("Main").FindChild("Shield").gameObject.SetActive(true); break;
            case 60:
                GameObject.Find("Player").transform.FindChild("7").FindChild("Main").FindChild("Pilot3").gameObject.SetActive(true); break;
            case 61:
                GameObject.Find("Player").transform.FindChild("7").FindChild("Main").FindChild("Egzuz").gameObject.SetActive(true); break;
            case 62:
                GameObject.Find("Player").transform.FindChild("7").FindChild("Main").FindChild("LandMarks").gameObject.SetActive(true); break;
        }
    }
}
