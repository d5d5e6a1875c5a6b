/*
 * Each test starts its own game through Play, sets script fields or sends host commands, and
 * checks objects, texts and fields by their paths. Restart loads the game again from the same save
 * file, so tests that set fields before it check what the new game reads back. Disposing each Play
 * deletes its save and fails the test if anything was written to the error output.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests
{
    /// <summary>
    /// Reads activeSelf, so an inactive parent doesn't change the result; At can reach objects
    /// under inactive parents.
    /// </summary>
    private static bool Active(string path)
    {
        return Play.At(path).gameObject.activeSelf;
    }

    private static bool Interactable(string path)
    {
        return Play.At(path).GetComponent<Button>().interactable;
    }

    [Fact]
    public void GameSavesEveryFewSecondsAndTheEndDoesNotReplay()
    {
        using Play p = new Play();
        // A very large speed base reaches the end dialog within the wait, and the wait lets a save
        // reach the file that Play named in PLAYERPREFS_FILE.
        p.Do("call ShapesPool StatsScript UpdateSpeedBase 2e26", "wait 5.1");
        Assert.True(Active("Canvas/EndDialog/0"));
        Assert.Contains("firstFrameZero=0", File.ReadAllText(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")));
        p.Restart();
        // After reloading, neither the end dialog nor an End object should appear again.
        p.Do("wait 3");
        Assert.False(Active("Canvas/EndDialog/0"));
        Assert.False(GameObject.Find("End"));
    }

    [Fact]
    public void LoadedTierShowsItsShapeAndOwnedParts()
    {
        using Play p = new Play();
        // Fields set on the live script here take effect only through the save that the new game
        // reads after Restart.
        UpgradesScript ups = Play.Script<UpgradesScript>();
        ups.tier = 2;
        ups.upgradesHave[0] = true;
        p.Restart();
        p.Do("wait 0.1");
        Assert.Null(Play.At("Player").FindChild("1"));
        Assert.True(Active("Player/2/MainBody/Eyes"));
        Assert.False(Active("Player/2/MainBody/Tail"));
        Assert.Equal("V", Play.At("Canvas/Upgrades/0/Icon").GetComponent<Image>().sprite.name);
        // Owned upgrade 0 can no longer be bought, while upgrade 1 stays buyable.
        Assert.False(Interactable("Canvas/Upgrades/0"));
        Assert.True(Interactable("Canvas/Upgrades/1"));
        // Owned upgrades show their parts again but don't add their speed a second time.
        Assert.Equal(1, Play.Stats.speedUpgrades);
        Assert.Equal("Tier Multiplier: x2.00", Play.Text("Canvas/RPStats/Panel/RPTM"));
    }

    [Fact]
    public void NextTierNeedsTheLevelAndAllUpgrades()
    {
        using Play p = new Play();
        // Enough points for every purchase, so only the level and the ninth upgrade decide the
        // outcome.
        Play.Script<ResearchScript>().myRP = 1e8;
        for (int i = 0; i < 8; i++)
        {
            p.Do("click Canvas/Upgrades/" + i);
        }
        p.Do("call __Scripts LevelsScript AddExp 1e6", "click Canvas/Upgrades/NextTier");
        // With upgrade 8 still missing, the click changes nothing and the tier stays 1.
        Assert.False(Interactable("Canvas/Upgrades/NextTier"));
        Assert.Equal(1, Play.Script<UpgradesScript>().tier);
        p.Do("click Canvas/Upgrades/8");
        Assert.True(Interactable("Canvas/Upgrades/NextTier"));
    }

    [Fact]
    public void LastTierHidesNextTier()
    {
        using Play p = new Play();
        UpgradesScript ups = Play.Script<UpgradesScript>();
        ups.tier = 6;
        // All nine upgrades owned at tier 6, so only the level is left to satisfy.
        ups.upgradesHave = new bool[] { true, true, true, true, true, true, true, true, true };
        p.Restart();
        Assert.Equal("Auto Collect: 50%", Play.Text("Canvas/LevelStats/AutoC"));
        p.Do("call __Scripts LevelsScript AddExp 1e15", "click Canvas/Upgrades/NextTier", "wait 0.1");
        Assert.Equal(7, Play.Script<UpgradesScript>().tier);
        // Tier 7 has no further tier, so the button is hidden rather than disabled.
        Assert.False(Active("Canvas/Upgrades/NextTier"));
        Assert.True(Active("Player/7"));
        Assert.Equal("Auto Collect: 60%", Play.Text("Canvas/LevelStats/AutoC"));
    }

    [Fact]
    public void PurchasesWithoutEnoughPointsChangeNothing()
    {
        using Play p = new Play();
        ResearchScript rs = Play.Script<ResearchScript>();
        // The game starts with 10 points, too few for any of these purchases, so every field keeps
        // its starting value.
        p.Do("call __Scripts ResearchScript Buy 3", "call __Scripts ResearchScript Buy 4", "call __Scripts ResearchScript Buy 5", "call __Scripts UpgradesScript Buy 0");
        Assert.Equal(10, rs.myRP);
        Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, 0, 0 }, rs.myResearh);
        Assert.Equal(1, Play.Stats.speedUpgrades);
        Assert.False(Play.Script<UpgradesScript>().upgradesHave[0]);
    }

    [Fact]
    public void CreatureGivesItsExpOnce()
    {
        using Play p = new Play();
        p.Do("wait 2.5");
        Transform creature = Play.Creatures()[0];
        // The creature's name starts with its info id, before the first comma.
        Info info = HelperClass.GetInfo(int.Parse(creature.name.Split(',')[0]));
        p.Tap(creature);
        p.Tap(creature);
        // The second tap on the same creature must not add its exp again.
        Assert.Equal("Exp: " + info.exp + "/58", Play.Text("Canvas/LevelStats/Exp"));
    }

    [Fact]
    public void LongNamesAreCutInTheAddedExp()
    {
        using Play p = new Play();
        p.Do("call __Scripts LevelsScript AddExp 3 true");
        // The long name is cut, and the two dots mark the cut.
        Assert.Equal("+25 (High Energy Neu..)", Play.Text("Canvas/LevelStats/ExpAdded"));
    }
}
