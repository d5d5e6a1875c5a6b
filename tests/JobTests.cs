/*
 * Each test opens a fresh Play session in a using block, so the session is disposed when the test
 * ends. It drives the game with text commands through Do (show, click, wait, tap, drag, call) or
 * by setting script fields directly, then reads the scene back through Play's helpers: texts and
 * components by slash-separated path, the live creatures and the shared stats. Checks made after a
 * wait use values or ranges that must have been reached by then. Restart is followed by checks
 * that earlier values come back.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of shared/JOBS.md, played through the example host.</summary>
public class JobTests
{
    /// <summary>
    /// Prefix of the universe book's paths; tests append Counter, InfoPanel or
    /// Rect/Content/LineN/ButtonN to it.
    /// </summary>
    private const string Book = "Canvas/UniverseBook/";
    /// <summary>
    /// Prefix of the research rows: each row is a numbered child (0, 1, 8...) with Buy1, Buy10,
    /// BuyMax, Cost and Own beneath it.
    /// </summary>
    private const string Research = "Canvas/Research/Rect/Content/";

    [Fact]
    public void NewGameStartsWithItsTexts()
    {
        using Play p = new Play();
        // The show output is searched for single path-and-value lines. A new game is expected at
        // level 1 with 10 RP and 2 of 85 book entries unlocked; 2/85 rounds to 2.35%.
        string shown = p.Do("show");
        Assert.Contains("Canvas/LevelStats/Level text=\"Level: 1\"", shown);
        Assert.Contains("Canvas/LevelStats/Exp text=\"Exp: 0/58\"", shown);
        Assert.Contains("Canvas/RPStats/Panel/RP text=\"Research Points: 10.00\"", shown);
        Assert.Contains("Canvas/Scale/Text text=\"20.00 yoctometres\"", shown);
        Assert.Contains(Book + "Counter text=\"2/85 (2.35%)\"", shown);
        Assert.Contains(Research + "8/Cost text=\"Cost: 40.000 Quads\"", shown);
        Assert.Contains("Canvas/Upgrades/NextTier interactable=False", shown);
        Assert.Contains(Book + "Rect/Content/Line0/Button1/Image sprite=icon01", shown);
        Assert.Contains("Player/1/Body", shown);
    }

    [Fact]
    public void SavedGameContinuesAfterRestart()
    {
        using Play p = new Play();
        // Buys one unit of research 0, adds 60 exp (level 2, as the checks after restart expect)
        // and sets the base speed to 1e-22.
        p.Do("click " + Research + "0/Buy1", "call __Scripts LevelsScript AddExp 60", "call ShapesPool StatsScript UpdateSpeedBase 1e-22");
        // 150 RP is set directly so that the click on upgrade 0 below can be paid for; after
        // restart that upgrade must show as bought.
        Play.Script<ResearchScript>().myRP = 150;
        p.Do("click Canvas/Upgrades/0", "wait 2");
        // These values are compared exactly after Restart, so they must be read after the last
        // wait.
        double rp = Play.Script<ResearchScript>().myRP, distance = Play.Stats.distanceTraveled;

        p.Restart();
        Assert.Equal("Level: 2", Play.Text("Canvas/LevelStats/Level"));
        Assert.Equal("Exp: 60/132", Play.Text("Canvas/LevelStats/Exp"));
        Assert.Equal(rp, Play.Script<ResearchScript>().myRP);
        Assert.Equal("(own: 1.00)", Play.Text(Research + "0/Own"));
        Assert.Equal(distance, Play.Stats.distanceTraveled);
        // Upgrade 0 doubles speedUpgrades. Its factor is 2, the first factor of the nine-upgrade
        // product in UpgradesPanelBuyAndNextTier. So 1e-22 × 2 = 2e-22, and the 1e-30 tolerance is
        // far below that value.
        Assert.Equal(2e-22, Play.Stats.baseSpeed * Play.Stats.speedUpgrades, 1e-30);
        Assert.Equal("V", Play.At("Canvas/Upgrades/0/Icon").GetComponent<Image>().sprite.name);
        Assert.False(Play.At("Canvas/Upgrades/0").GetComponent<Button>().interactable);
        Assert.True(Play.At("Player/1/Ring1").gameObject.activeSelf);
        // A third entry is expected to be unlocked and kept; 3/85 rounds to 3.53%.
        Assert.Equal("3/85 (3.53%)", Play.Text(Book + "Counter"));
    }

    [Fact]
    public void TravelGrowsWithSpeed()
    {
        using Play p = new Play();
        // The starting speed text, read before any game time passes.
        Assert.Equal("Speed: 1.049 yoctometre/s", Play.Text("Canvas/StatsLabels/Speed"));
        p.Do("wait 10");
        double speed = Play.Stats.totalSpeed, traveled = Play.Stats.distanceTraveled;
        // After 10 s the distance must lie between 7 and 10 times the final total speed. The lower
        // bound allows for travel that did not cover the whole 10 s at that speed.
        Assert.InRange(traveled, 7 * speed, 10 * speed);
        // Both labels are built with the same HelperClass formatters plus an appended s, so the
        // test follows their formatting rather than fixed text.
        Assert.Equal("Distance Traveled: " + HelperClass.DoubleToText(traveled) + "s", Play.Text("Canvas/StatsLabels/DistanceTraveled"));
        Assert.Equal("Distance Left: " + HelperClass.DistnaceLeft(Play.Stats.universeSize - traveled) + "s", Play.Text("Canvas/StatsLabels/DistanceLeft"));
    }

    [Fact]
    public void SpeedPastTheScaleStepsItUp()
    {
        using Play p = new Play();
        p.Do("wait 3");
        // The first creature is kept so its scale can be checked once the scale size has settled.
        Transform early = Play.Creatures()[0];
        p.Do("call ShapesPool StatsScript UpdateSpeedBase 1e-21");
        // A speed of 1e-21 is expected to move the target scale to about 1.28e-21. That is shown
        // as 1.280 zeptometres, since 1 zeptometre is 1e-21 m.
        Assert.InRange(Play.Stats.scaleSizeT, 1.27e-21, 1.29e-21);
        Assert.Equal("1.280 zeptometres", Play.Text("Canvas/Scale/Text"));
        Assert.Equal("3/85 (3.53%)", Play.Text(Book + "Counter"));
        // The third book entry, Button2 of Line0, becomes clickable once it is unlocked.
        Assert.True(Play.At(Book + "Rect/Content/Line0/Button2").GetComponent<Button>().interactable);

        p.Do("wait 4.5");
        // After 4.5 s the shown scale has caught up with the target.
        Assert.Equal(Play.Stats.scaleSizeT, Play.Stats.scaleSize);
        // A creature's name starts with its entry index before the comma. Its local scale must
        // equal that entry's size over the scale size, times 10, to 5 places.
        double size = HelperClass.GetInfo(int.Parse(early.name.Split(',')[0])).size;
        Assert.Equal((float)(size / Play.Stats.scaleSize * 10), early.localScale.x, 5);
        // Settled: entries 0 and 1 are too small to see now, entry 2 alone spawns.
        p.Do("wait 3");
        List<Transform> creatures = Play.Creatures();
        // The last creature spawned must come from entry 2.
        Assert.StartsWith("2,", creatures[creatures.Count - 1].name);

        // A speed of 0.01 is far past the small scales. After 2.5 s, style 1 is expected, with
        // BG3's alpha above 1 and BG0's below 0, so those alphas are not held to 0..1.
        p.Do("call ShapesPool StatsScript UpdateSpeedBase 0.01", "wait 2.5");
        Assert.Equal(1, Play.Stats.style);
        Assert.True(Play.At("Background/BG3").GetComponent<SpriteRenderer>().color.a > 1);
        Assert.True(Play.At("Background/BG0").GetComponent<SpriteRenderer>().color.a < 0);
    }

    [Fact]
    public void CreaturesCrossAndAutoCollectTheirShare()
    {
        using Play p = new Play();
        // 3.5 s is expected to bring exactly three creatures, all from entries 0 or 1, each named
        // entry,number.
        p.Do("wait 3.5");
        List<Transform> creatures = Play.Creatures();
        Assert.Equal(3, creatures.Count);
        Assert.All(creatures, c => Assert.Matches("^[01],[0-9]+$", c.name));
        float x = creatures[0].position.x;
        p.Do("wait 1");
        // Creatures move 2 units of x per second, compared to 3 decimals.
        Assert.Equal(x + 2, creatures[0].position.x, 3);
        p.Do("wait 10");
        // Ten seconds later the first creature has been destroyed. Since nothing collected it at
        // tier 1, Exp is still 0/58.
        Assert.False(creatures[0]);
        Assert.Equal("Exp: 0/58", Play.Text("Canvas/LevelStats/Exp"));

        // Tier 2 is set directly and Restart is expected to pick it up, which turns on a 10% auto
        // collect.
        Play.Script<UpgradesScript>().tier = 2;
        p.Restart();
        Assert.Equal("Auto Collect: 10%", Play.Text("Canvas/LevelStats/AutoC"));
        // Within 12.5 s a crossing creature must be auto collected, raising exp and showing a +
        // line in ExpAdded.
        p.Do("wait 12.5");
        Assert.NotEqual("Exp: 0/58", Play.Text("Canvas/LevelStats/Exp"));
        Assert.StartsWith("+", Play.Text("Canvas/LevelStats/ExpAdded"));
    }

    [Fact]
    public void TapOnCreatureCollectsIt()
    {
        using Play p = new Play();
        // A tap at 100,100 after 2.5 s hits no creature, so no exp is added and no sound plays.
        p.Do("wait 2.5", "tap 100 100");
        Assert.Equal("Exp: 0/58", Play.Text("Canvas/LevelStats/Exp"));
        Assert.False(Play.Script<AudioSource>().isPlaying);

        Transform creature = Play.Creatures()[0];
        Info info = HelperClass.GetInfo(int.Parse(creature.name.Split(',')[0]));
        float scale = creature.localScale.x;
        // Tapping the creature itself adds the entry's exp, shows that amount with the entry's
        // header, reads +0 RP in RPB and starts the sound.
        p.Tap(creature);
        Assert.Equal("Exp: " + info.exp + "/58", Play.Text("Canvas/LevelStats/Exp"));
        Assert.Equal("+" + info.exp + " (" + info.header + ")", Play.Text("Canvas/LevelStats/ExpAdded"));
        Assert.Equal("+0 RP", Play.Text("Canvas/RPStats/Panel/RPB"));
        Assert.True(Play.Script<AudioSource>().isPlaying);
        p.Do("wait 0.1");
        // The collected creature shrinks within 0.1 s and is destroyed by 0.6 s.
        Assert.True(creature.localScale.x < scale);
        p.Do("wait 0.5");
        Assert.False(creature);
    }

    [Fact]
    public void ExpRaisesLevelsAndMultipliers()
    {
        using Play p = new Play();
        // 200 exp reaches level 3 without resetting the count, so the text reads 200 of 228.
        p.Do("call __Scripts LevelsScript AddExp 200");
        Assert.Equal("Level: 3", Play.Text("Canvas/LevelStats/Level"));
        Assert.Equal("Exp: 200/228", Play.Text("Canvas/LevelStats/Exp"));
        Assert.Equal("Level Multiplier: x3.00", Play.Text("Canvas/RPStats/Panel/RPM"));
        // The stats label and totalSpeed are compared against LevelsScript.Multiplier(3), so they
        // stay in step with it; the research panel's label is expected as x3.00.
        Assert.Equal("Level Multiplier: x" + HelperClass.NumToString(LevelsScript.Multiplier(3)), Play.Text("Canvas/StatsLabels/RPM"));
        Assert.Equal(LevelsScript.Multiplier(3) * Play.Stats.baseSpeed, Play.Stats.totalSpeed, 1e-30);
    }

    [Fact]
    public void ResearchBuysAndFlows()
    {
        using Play p = new Play();
        ResearchScript rs = Play.Script<ResearchScript>();
        // Half a second lets the buttons refresh: 10 RP affords one unit of research 0 but not
        // ten.
        p.Do("wait 0.5");
        Assert.True(Play.At(Research + "0/Buy1").GetComponent<Button>().interactable);
        Assert.False(Play.At(Research + "0/Buy10").GetComponent<Button>().interactable);
        p.Do("click " + Research + "0/Buy1");
        // The first unit costs all 10 RP, and the next costs 11.50, which is 15% more.
        Assert.Equal(0, rs.myRP, 6);
        Assert.Equal("Cost: 11.50", Play.Text(Research + "0/Cost"));
        Assert.Equal("(own: 1.00)", Play.Text(Research + "0/Own"));

        rs.myRP = 2000;
        p.Do("wait 0.5", "click " + Research + "0/Buy10", "click " + Research + "1/BuyMax");
        // Ten more units of research 0 cost 11.5 × (1 + 1.15 + ... + 1.15^9) = 11.5 × (1.15^10 −
        // 1) / 0.15 = 11.5 × 20.3038. BuyMax then buys one unit of research 1 for 1000. The result
        // is compared to 0 decimals.
        Assert.Equal(2000 - 20.3038 * 11.5 - 1000, rs.myRP, 0);
        Assert.Equal("(own: 11.00)", Play.Text(Research + "0/Own"));
        Assert.Equal("(own: 1.00)", Play.Text(Research + "1/Own"));
        Assert.Equal("Research Points/s: 36.00", Play.Text("Canvas/RPStats/Panel/RPS"));
        p.Do("wait 0.5");
        Assert.True(Play.At(Research + "0/Buy1").GetComponent<Button>().interactable);
        // What is left no longer affords another unit of research 1.
        Assert.False(Play.At(Research + "1/Buy1").GetComponent<Button>().interactable);
        double before = rs.myRP;
        p.Do("wait 3");
        // Over 3 s at 36 RP/s, the gain must be at least 36 and at most 108 RP.
        Assert.InRange(rs.myRP - before, 36, 3 * 36);
    }

    [Fact]
    public void UpgradesPanelBuyAndNextTier()
    {
        using Play p = new Play();
        UpgradesScript ups = Play.Script<UpgradesScript>();
        // OpenUpgrades followed by 0.5 s brings the window to full scale 1.
        p.Do("call __Scripts UpgradesScript OpenUpgrades", "wait 0.5");
        Assert.Equal(1, Play.At("Canvas/Upgrades").localScale.x);
        // ShowInfo 3 fills the info panel with upgrade 3; its x3 effect is the fourth factor of
        // the product checked below.
        p.Do("call __Scripts UpgradesScript ShowInfo 3");
        Assert.Equal("Second Ring", Play.Text("Canvas/Upgrades/Panel/Header"));
        Assert.Equal("Effect: x3 Speed", Play.Text("Canvas/Upgrades/Panel/Effect"));
        Assert.Equal("Cost: 25K RP", Play.Text("Canvas/Upgrades/Panel/Cost"));
        Assert.Equal(1, Play.At("Canvas/Upgrades/Panel").localScale.x);
        // HideInfo scales the panel back to 0. The click on upgrade 0, made with only the starting
        // RP, leaves speedUpgrades at 1.
        p.Do("call __Scripts UpgradesScript HideInfo", "click Canvas/Upgrades/0");
        Assert.Equal(0, Play.At("Canvas/Upgrades/Panel").localScale.x);
        Assert.Equal(1, Play.Stats.speedUpgrades);

        Play.Script<ResearchScript>().myRP = 1e8;
        for (int i = 0; i < 9; i++)
        {
            p.Do("click Canvas/Upgrades/" + i);
        }
        // With 1e8 RP, upgrades 0 to 8 are all bought, and speedUpgrades is the product of their
        // factors, 25920.
        Assert.Equal(2 * 3 * 4 * 3 * 3 * 4 * 2 * 3 * 5, Play.Stats.speedUpgrades);
        Assert.True(Play.At("Player/1/Fire1").gameObject.activeSelf);
        // NextTier stays off with all upgrades bought and only turns on after 1e6 exp is added.
        Assert.False(Play.At("Canvas/Upgrades/NextTier").GetComponent<Button>().interactable);
        p.Do("call __Scripts LevelsScript AddExp 1e6");
        Assert.True(Play.At("Canvas/Upgrades/NextTier").GetComponent<Button>().interactable);

        // Moving to tier 2 swaps the upgrade icons and turns NextTier off again. It also gives 10%
        // auto collect, a x2.00 tier multiplier and an active Player/2, and removes Player/1.
        p.Do("click Canvas/Upgrades/NextTier", "wait 0.1");
        Assert.Equal(2, ups.tier);
        Assert.Equal("X", Play.At("Canvas/Upgrades/0/Icon").GetComponent<Image>().sprite.name);
        Assert.False(Play.At("Canvas/Upgrades/NextTier").GetComponent<Button>().interactable);
        Assert.Equal("(Required lvl 50 & all upgrades)", Play.Text("Canvas/Upgrades/NextTier/Req"));
        Assert.Equal("Auto Collect: 10%", Play.Text("Canvas/LevelStats/AutoC"));
        Assert.Equal(10, GameObject.Find("ShapesPool").GetComponent<ShapeSpanwer>().autoKillRate);
        Assert.Equal("Tier Multiplier: x2.00", Play.Text("Canvas/RPStats/Panel/RPTM"));
        Assert.True(Play.At("Player/2").gameObject.activeSelf);
        Assert.Null(Play.At("Player").FindChild("1"));

        // With the upgrades reset, totalSpeed is the base speed times speedMultiplier, and both
        // speed labels show the same text.
        p.Do("call ShapesPool StatsScript ResetSpeedUpgrades", "call ShapesPool StatsScript UpdateSpeedBase 1e-20");
        Assert.Equal(1e-20 * Play.Stats.speedMultiplier, Play.Stats.totalSpeed, 1e-30);
        Assert.Equal(Play.Text("Canvas/StatsLabels/Speed"), Play.Text("Canvas/Upgrades/Speed"));
        p.Do("call __Scripts UpgradesScript CloseUpgrades", "wait 0.5");
        // CloseUpgrades followed by 0.5 s scales the window back to 0.
        Assert.Equal(0, Play.At("Canvas/Upgrades").localScale.x);
    }

    [Fact]
    public void UniverseBookShowsUnlockedEntries()
    {
        using Play p = new Play();
        string line = Book + "Rect/Content/Line0/";
        // Button2 (entry 2, still locked) is clicked first and must not open the info panel;
        // Button1, clicked next, opens it.
        p.Do("call __Scripts UniverseBookScript OpenBook", "wait 0.5", "click " + line + "Button2", "wait 1");
        Assert.Equal(1, Play.At("Canvas/UniverseBook").localScale.x);
        Assert.Equal(0, Play.At(Book + "InfoPanel").localScale.x);

        p.Do("click " + line + "Button1", "wait 1");
        Assert.Equal(1, Play.At(Book + "InfoPanel").localScale.x);
        Assert.Equal("Neutrino group", Play.Text(Book + "InfoPanel/Header"));
        // The size text leaves a gap for the exponent, which is shown in the separate Power text.
        Assert.Equal("Size: 5.000*10   m", Play.Text(Book + "InfoPanel/Size"));
        Assert.Equal("-24", Play.Text(Book + "InfoPanel/Size/Power"));
        Assert.Equal("(5.000 yoctometre)", Play.Text(Book + "InfoPanel/SizeText"));
        Assert.Equal("icon01", Play.At(Book + "InfoPanel/Icon").GetComponent<Image>().sprite.name);
        p.Do("call __Scripts ClickDetection CloseInfo", "wait 1");
        Assert.Equal(0, Play.At(Book + "InfoPanel").localScale.x);

        // After a speed of 1e-18, ResetBook must bring the counter back to the two starting
        // entries and lock entry 2 again.
        p.Do("call ShapesPool StatsScript UpdateSpeedBase 1e-18", "call __Scripts UniverseBookScript ResetBook");
        Assert.Equal("2/85 (2.35%)", Play.Text(Book + "Counter"));
        Assert.Equal("Locked", Play.At(line + "Button2/Image").GetComponent<Image>().sprite.name);
        p.Do("call __Scripts UniverseBookScript OpenBook", "wait 0.5");
        // The book had stayed open from the first OpenBook, and this second one is expected to
        // leave it at scale 0.
        Assert.Equal(0, Play.At("Canvas/UniverseBook").localScale.x);
    }

    [Fact]
    public void EndStoryPlaysAtTheUniversesSize()
    {
        using Play p = new Play();
        string dialog = "Canvas/EndDialog/";
        // A speed of 1e27 (1,000 yottametre, as NumbersReadAsText shows for DoubleToText) must end
        // the travel within 3 s, leaving 0 distance and showing dialog 0.
        p.Do("call ShapesPool StatsScript UpdateSpeedBase 1e27", "wait 3");
        Assert.True(Play.At(dialog + "0").gameObject.activeSelf);
        Assert.Equal("Distance Left: " + HelperClass.DistnaceLeft(0) + "s", Play.Text("Canvas/StatsLabels/DistanceLeft"));
        // Next n moves the story on from dialog n; each wait gives that step's animation time to
        // finish.
        p.Do("call __Scripts EndScript Next 0", "wait 3.1");
        Assert.True(Play.At("End/EndJelly").gameObject.activeSelf);
        Assert.True(Play.At(dialog + "1").gameObject.activeSelf);
        p.Do("call __Scripts EndScript Next 1", "wait 1.1", "call __Scripts EndScript Next 2", "wait 1");
        Assert.True(Play.At("End/JellyGod").gameObject.activeSelf);
        Assert.NotEqual(0, Play.At("End/EndJelly").localPosition.x);
        p.Do("wait 6.5");
        // EndJelly's pieces have fallen below 0, and 4 s later EndJelly is no longer a child of
        // End.
        Assert.True(Play.At("End/EndJelly/Piece0").localPosition.y < 0);
        p.Do("wait 4");
        Assert.Null(Play.At("End").FindChild("EndJelly"));
        // Dialogs 3 to 11 must each be showing before Next is called on them.
        for (int id = 3; id < 12; id++)
        {
            Assert.True(Play.At(dialog + id).gameObject.activeSelf);
            p.Do("call __Scripts EndScript Next " + id, "wait 1.1");
        }
        // Next 12 ends the story: End is gone and Medal appears. ResetAll then removes Medal and
        // leaves EndDialog with no children in the show output.
        p.Do("call __Scripts EndScript Next 12", "wait 0.1");
        Assert.False(GameObject.Find("End"));
        Assert.True(GameObject.Find("Medal"));
        p.Do("call __Scripts EndScript ResetAll", "wait 0.1");
        Assert.False(GameObject.Find("Medal"));
        // Carriage returns are stripped so the check holds with any line ending.
        Assert.Equal("Canvas/EndDialog\n", p.Do("show Canvas/EndDialog").Replace("\r", ""));
    }

    [Fact]
    public void WindowsDragWithinTheScreen()
    {
        using Play p = new Play();
        Transform research = Play.At("Canvas/Research");
        p.Do("drag Canvas/Research 30 -20");
        // A drag of 30,-20 gives 510,280, which is the centre of the 960×600 stub screen (480,300)
        // moved by the drag.
        Assert.Equal(new float[] { 510, 280 }, new[] { research.position.x, research.position.y });
        p.Do("drag Canvas/Research 10000 10000");
        // A huge drag is clamped, leaving Research at x 861 and y 468 on the far side and at
        // 99,134 on the near side.
        Assert.Equal(new float[] { 960 + 101 - 200, 600 + 136 - 268 }, new[] { research.position.x, research.position.y });
        p.Do("drag Canvas/Research -10000 -10000");
        Assert.Equal(new float[] { 99, 134 }, new[] { research.position.x, research.position.y });
        Transform upgrades = Play.At("Canvas/Upgrades");
        p.Do("drag Canvas/Upgrades -10000 10000");
        // Upgrades clamps to x 150 and y 450.
        Assert.Equal(new float[] { 150, 600 + 150 - 300 }, new[] { upgrades.position.x, upgrades.position.y });
    }

    [Fact]
    public void EffectsRunEveryFrame()
    {
        using Play p = new Play();
        // Neither Research nor the book has a Scrollbar child.
        Assert.Null(Play.At("Canvas/Research").FindChild("Scrollbar"));
        Assert.Null(Play.At("Canvas/UniverseBook").FindChild("Scrollbar"));
        Text tip = Play.At("Canvas/Tip").GetComponent<Text>();
        p.Do("wait 0.5");
        // The tip's alpha is about 0.5 after 0.5 s and about 0.6 after 1 s.
        Assert.InRange(tip.color.a, 0.45f, 0.55f);
        p.Do("wait 0.5");
        Assert.InRange(tip.color.a, 0.55f, 0.65f);

        Play.Script<ResearchScript>().myRP = 1e6;
        // Upgrades 2 and 5 are bought. 0.3 s later Body has moved off 0 and Radioactive's alpha is
        // about 0.7.
        p.Do("click Canvas/Upgrades/2", "click Canvas/Upgrades/5", "wait 0.3");
        Assert.NotEqual(0, Play.At("Player/1/Body").localPosition.x);
        Assert.InRange(Play.At("Player/1/Radioactive").GetComponent<SpriteRenderer>().color.a, 0.65f, 0.75f);

        Transform road = Play.At("Player/6/Road");
        // Road and Rotator are switched on directly, together with their parents, so their
        // per-frame effects run.
        road.parent.gameObject.SetActive(true);
        Transform rotator = Play.At("Player/4/Rotator");
        rotator.parent.gameObject.SetActive(true);
        rotator.gameObject.SetActive(true);
        p.Do("wait 1");
        // After 1 s Road is at x 128 and Rotator at 90 degrees. 1.1 s more brings Road back to
        // between 0 and 20.
        Assert.Equal(128, road.localPosition.x, 0);
        Assert.Equal(90, rotator.eulerAngles.z, 0);
        p.Do("wait 1.1");
        Assert.InRange(road.localPosition.x, 0, 20);
    }

    [Fact]
    public void NumbersReadAsText()
    {
        // NumToString uses short suffixes, named large units or grouped digits; DoubleToText and
        // DistnaceLeft add a length unit; RemoveZeros drops trailing zeros and a bare point.
        Assert.Equal("241.323M", HelperClass.NumToString(241323324));
        Assert.Equal("2.500 Vigintillion", HelperClass.NumToString(2.5e63));
        Assert.Equal("-5,000.00", HelperClass.NumToString(-5000));
        Assert.Equal("19.00 millimetre", HelperClass.DoubleToText(0.019));
        Assert.Equal("1,000 yottametre", HelperClass.DoubleToText(1e27));
        Assert.Equal("30.00000 yottametre", HelperClass.DistnaceLeft(3e25));
        Assert.Equal("241.3M", HelperClass.RemoveZeros("241.300M"));
        Assert.Equal("12 Quads", HelperClass.RemoveZeros("12.000 Quads"));
        Assert.Equal("5.05", HelperClass.RemoveZeros("5.050"));
    }

    [Fact]
    public void PortalStatisticsFollowBookAndLevel()
    {
        using Play p = new Play();
        // Printed holds the output from starting the game. A new game submits 2 unlocked objects,
        // reaching level 2 submits Level 2, and the 1e-21 speed submits 3 objects.
        Assert.Contains("ExternalCall kongregate.stats.submit(ObjectsUnlocked, 2)\n", p.Printed.Replace("\r", ""));
        Assert.Contains("ExternalCall kongregate.stats.submit(Level, 2)", p.Do("call __Scripts LevelsScript AddExp 60"));
        Assert.Contains("ExternalCall kongregate.stats.submit(ObjectsUnlocked, 3)", p.Do("call ShapesPool StatsScript UpdateSpeedBase 1e-21"));
    }
}
