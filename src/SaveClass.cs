using UnityEngine;
using System.Globalization;

/// <summary>
/// The game's start and its save. Start fills the data, runs every Init, loads the save where
/// there is one (a new game keeps the scene's defaults) and sets it all showing; the game is saved
/// every few seconds and on quit. Needs LevelsScript, ResearchScript, UpgradesScript and
/// UniverseBookScript on the same object.
/// </summary>
public class SaveClass : MonoBehaviour
{
    public float saveEvery = 5; // seconds

    private LevelsScript lvs;
    private ResearchScript rs;
    private StatsScript sts;
    private UpgradesScript ups;
    private UniverseBookScript book;

    void Start()
    {
        lvs = GetComponent<LevelsScript>();
        rs = GetComponent<ResearchScript>();
        ups = GetComponent<UpgradesScript>();
        book = GetComponent<UniverseBookScript>();
        sts = GameObject.Find("ShapesPool").GetComponent<StatsScript>();

        HelperClass.InitData();
        // ResearchScript.Init makes the list that the save fills; StatsScript.Init shows the loaded
        // distance and LevelsScript.Init takes its threshold from the loaded level.
        rs.Init();
        Load();
        sts.Init();
        lvs.Init();
        ups.InitUpgrades();
        book.InitBook();

        ups.InitPurchases();
        rs.UpdateMultiplier(lvs.level);
        sts.UpdateSpeedMultiplier(LevelsScript.Multiplier(lvs.level));
        sts.SwitchStyle(sts.style, true);
        rs.UpdateTexts();
        book.UnlockNew(0, book.maxUnlocked);

        InvokeRepeating("Save", saveEvery, saveEvery);
    }

    void Load()
    {
        if (!PlayerPrefs.HasKey("level"))
        {
            return;
        }
        lvs.level = PlayerPrefs.GetInt("level");
        lvs.myExp = GetDouble("myExp");
        rs.myRP = GetDouble("myRP");
        string[] research = PlayerPrefs.GetString("myResearh").Split(',');
        for (int i = 0; i < research.Length; i++)
        {
            rs.myResearh[i] = int.Parse(research[i]);
        }
        sts.distanceTraveled = GetDouble("distanceTraveled");
        sts.speedUpgrades = GetDouble("speedUpgrades");
        sts.baseSpeed = GetDouble("baseSpeed");
        sts.firstFrameZero = PlayerPrefs.GetInt("firstFrameZero") == 1;
        ups.tier = PlayerPrefs.GetInt("tier");
        string have = PlayerPrefs.GetString("upgradesHave");
        for (int i = 0; i < have.Length; i++)
        {
            ups.upgradesHave[i] = have[i] == '1';
        }
        book.maxUnlocked = PlayerPrefs.GetInt("maxUnlocked");
    }

    void Save()
    {
        PlayerPrefs.SetInt("level", lvs.level);
        SetDouble("myExp", lvs.myExp);
        SetDouble("myRP", rs.myRP);
        PlayerPrefs.SetString("myResearh", string.Join(",", rs.myResearh));
        SetDouble("distanceTraveled", sts.distanceTraveled);
        SetDouble("speedUpgrades", sts.speedUpgrades);
        SetDouble("baseSpeed", sts.baseSpeed);
        PlayerPrefs.SetInt("firstFrameZero", sts.firstFrameZero ? 1 : 0);
        PlayerPrefs.SetInt("tier", ups.tier);
        string have = "";
        foreach (bool h in ups.upgradesHave)
        {
            have += h ? "1" : "0";
        }
        PlayerPrefs.SetString("upgradesHave", have);
        PlayerPrefs.SetInt("maxUnlocked", book.maxUnlocked);
        PlayerPrefs.Save();
    }

    void OnApplicationQuit()
    {
        Save();
    }

    // Doubles are kept as text: a float would lose the large research points and distances.
    private static double GetDouble(string key)
    {
        return double.Parse(PlayerPrefs.GetString(key), CultureInfo.InvariantCulture);
    }

    private static void SetDouble(string key, double value)
    {
        PlayerPrefs.SetString(key, value.ToString("R", CultureInfo.InvariantCulture));
    }

    /// <summary>Submits the count of unlocked objects to the web portal's statistics.</summary>
    public void UpdateKongStats(int unlocked)
    {
        Application.ExternalCall("kongregate.stats.submit", "ObjectsUnlocked", unlocked);
    }

    /// <summary>Submits the level to the web portal's statistics.</summary>
    public void UpdateKongStatsLevel(int level)
    {
        Application.ExternalCall("kongregate.stats.submit", "Level", level);
    }
}
