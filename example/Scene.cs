// The example host's scene, built in code in place of the engine's scene file: the objects that
// the scripts look up, with their components and inspector fields, the prefabs, and the buttons
// that the scripts look up, wired to what they call. Art is left out: sprites are named blanks.
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Prefabs are made first and handed to Engine.Prefab, which removes them from the scene's
    /// roots. Only their Instantiate copies take part in frames.
    /// </summary>
    public static void Build()
    {
        GameObject player = Player();
        GameObject creature = Engine.Prefab(new GameObject("Creature", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(CreatureScript)));
        // Host.Show prints the position of any object with this tag, and the spawner's copies of
        // the prefab keep the tag.
        creature.tag = "Creature";
        GameObject medal = Engine.Prefab(new GameObject("Medal", typeof(SpriteRenderer), typeof(RotateObject)));
        medal.GetComponent<RotateObject>().zMinRot = -45;
        medal.GetComponent<RotateObject>().zMaxRot = 45;

        GameObject canvas = Ui("Canvas", null);
        GameObject levelStats = Ui("LevelStats", canvas);
        // The inner Ui call returns RPStats, so Panel sits under it.
        GameObject rpPanel = Ui("Panel", Ui("RPStats", canvas));
        GameObject statsLabels = Ui("StatsLabels", canvas);
        // StatsScript.statsList: the texts that take the background's colour; 8 and 13 are the
        // "+…" texts that stay hidden after a change of style.
        Transform[] statsList = new Transform[14];
        string[] statNames = { "Speed", "DistanceTraveled", "DistanceLeft", "RPM" };
        // Index layout: 0–3 go under StatsLabels, 4 is the Scale text, 5–8 go under LevelStats (8
        // = ExpAdded), and 9–13 go under the RP panel (13 = RPB).
        for (int i = 0; i < 4; i++)
        {
            statsList[i] = Label(statNames[i], statsLabels).transform;
        }
        statsList[4] = Label("Text", Ui("Scale", canvas)).transform;
        statNames = new string[] { "Exp", "Level", "AutoC", "ExpAdded" };
        for (int i = 0; i < 4; i++)
        {
            statsList[5 + i] = Label(statNames[i], levelStats).transform;
        }
        statNames = new string[] { "RP", "RPS", "RPM", "RPTM", "RPB" };
        for (int i = 0; i < 5; i++)
        {
            statsList[9 + i] = Label(statNames[i], rpPanel).transform;
        }
        Text tip = Label("Tip", canvas);
        tip.text = "Tap the objects that float by";
        // The only fader built with meText true; the player's fader passes false.
        Fader(tip.gameObject, true);

        GameObject research = Window("Research", canvas, 200, 268);
        research.AddComponent<UIWindowBase>();
        // The scrollbar starts at value 1.
        Ui("Scrollbar", research, typeof(Scrollbar), typeof(ResetScrollbar)).GetComponent<Scrollbar>().value = 1;
        GameObject researchContent = Ui("Content", Ui("Rect", research));

        GameObject upgrades = Window("Upgrades", canvas, 300, 300);
        // Hidden by a zero scale rather than by deactivation. It stays among the active objects
        // that Engine.Step walks and that show prints.
        upgrades.transform.localScale = Vector3.zero;
        UIWindowBase1 upgradesDrag = upgrades.AddComponent<UIWindowBase1>();
        upgradesDrag.a = upgradesDrag.b = upgradesDrag.c = upgradesDrag.d = 150;
        Label("Speed", upgrades);
        GameObject infoPanel = Ui("Panel", upgrades);
        infoPanel.transform.localScale = Vector3.zero;
        Labels(infoPanel, "Header", "Desc", "Effect", "Cost");
        GameObject nextTier = Ui("NextTier", upgrades, typeof(Button));
        // NextTier starts not interactable.
        nextTier.GetComponent<Button>().interactable = false;
        Label("Req", nextTier);

        GameObject book = Ui("UniverseBook", canvas);
        book.transform.localScale = Vector3.zero;
        GameObject bookInfo = Ui("InfoPanel", book);
        bookInfo.transform.localScale = Vector3.zero;
        Labels(bookInfo, "Header", "Desc", "Size", "SizeText");
        // Size was made by the Labels call just above, so FindChild finds it and Power goes
        // beneath it.
        Label("Power", bookInfo.transform.FindChild("Size").gameObject);
        Ui("Icon", bookInfo, typeof(Image));
        Label("Counter", book);
        Ui("Scrollbar", book, typeof(Scrollbar), typeof(ResetScrollbar)).GetComponent<Scrollbar>().value = 1;
        GameObject bookContent = Ui("Content", Ui("Rect", book));

        GameObject dialogs = Ui("EndDialog", canvas);
        // The bound is inclusive, making thirteen dialogs, named 0 to 12, all inactive.
        for (int i = 0; i <= 12; i++)
        {
            Ui(i.ToString(), dialogs).SetActive(false);
        }

        GameObject background = new GameObject("Background");
        // Nine backgrounds, BG0 to BG8, each with a sprite renderer.
        Transform[] bgList = new Transform[9];
        for (int i = 0; i < 9; i++)
        {
            bgList[i] = Child("BG" + i, background, typeof(SpriteRenderer)).transform;
        }

        // The object's name matters: ShapeSpanwer finds "__Scripts" by name to reach
        // UniverseBookScript. SaveClass needs LevelsScript, ResearchScript, UpgradesScript and
        // UniverseBookScript on this same object.
        GameObject scripts = new GameObject("__Scripts", typeof(LevelsScript), typeof(AudioSource), typeof(ResearchScript), typeof(ClickDetection),
            typeof(UpgradesScript), typeof(UniverseBookScript), typeof(EndScript), typeof(SaveClass));
        UpgradesScript ups = scripts.GetComponent<UpgradesScript>();
        ups.vSprite = Art("V");
        ups.xSprite = Art("X");
        ups.defaultPlayer = player;
        ups.tier = 1;
        // Nine flags, one for each of the nine upgrade slots built below.
        ups.upgradesHave = new bool[9];
        // The chained assignment both sets the book's locked sprite and keeps it for the book
        // buttons at the end.
        Sprite locked = scripts.GetComponent<UniverseBookScript>().lockedSprite = Art("Locked");
        scripts.GetComponent<EndScript>().medal = medal;
        scripts.GetComponent<EndScript>().endThingy = End();

        // SaveClass finds this object by the name "ShapesPool". ShapeMovement needs StatsScript
        // and ShapeSpanwer needs ShapeMovement on the same object, as they are here.
        GameObject pool = new GameObject("ShapesPool", typeof(StatsScript), typeof(ShapeMovement), typeof(ShapeSpanwer));
        pool.GetComponent<StatsScript>().bgList = bgList;
        pool.GetComponent<StatsScript>().statsList = statsList;
        pool.GetComponent<ShapeSpanwer>().creature = creature;

        // The player that UpgradesScript.InitPurchases replaces with a fresh copy.
        Object.Instantiate(player).name = "Player";

        ResearchScript rs = scripts.GetComponent<ResearchScript>();
        string[] buys = { "Buy1", "Buy10", "BuyMax" };
        for (int row = 0; row < 9; row++)
        {
            GameObject line = Ui(row.ToString(), researchContent);
            Labels(line, "Header", "Cost", "RPS", "Own", "TotalRPS");
            line.transform.FindChild("Header").GetComponent<Text>().text = "Research " + (row + 1);
            for (int k = 0; k < 3; k++)
            {
                // Ids run 0 to 26. For example, row 2's BuyMax is 2 * 3 + 2 = 8. Declared inside
                // the loop, each id is a separate variable for its lambda.
                int id = row * 3 + k;
                Ui(buys[k], line, typeof(Button)).GetComponent<Button>().onClick.AddListener(() => rs.Buy(id));
            }
        }

        for (int i = 0; i < 9; i++)
        {
            // The lambda must capture a per-pass copy. A for loop's i is one shared variable, so
            // capturing it would give every button 9.
            int id = i;
            GameObject slot = Ui(i.ToString(), upgrades, typeof(Button));
            slot.GetComponent<Button>().onClick.AddListener(() => ups.Buy(id));
            Ui("Icon", slot, typeof(Image)).GetComponent<Image>().sprite = ups.xSprite;
        }
        nextTier.GetComponent<Button>().onClick.AddListener(ups.TierUp);

        ClickDetection click = scripts.GetComponent<ClickDetection>();
        for (int i = 0; i < 85; i++)
        {
            int id = i;
            // Five buttons go on each line, so i = 7 lands on Line1 and Line0 to Line16 are made.
            // A line is created when FindChild finds none, which is on the first of its five.
            Transform line = bookContent.transform.FindChild("Line" + (i / 5)) ?? Ui("Line" + (i / 5), bookContent).transform;
            Button button = Ui("Button" + i, line.gameObject, typeof(Button)).GetComponent<Button>();
            // Book buttons start locked and not interactable.
            button.interactable = false;
            button.onClick.AddListener(() => click.OpenInfo(id));
            Ui("Image", button.gameObject, typeof(Image)).GetComponent<Image>().sprite = locked;
        }
    }

    /// <summary>The player's prefab: a shape for each tier, "1" showing, with the parts that
    /// UpgradesScript.ShowOnPlayer shows, all hidden.</summary>
    private static GameObject Player()
    {
        GameObject player = new GameObject("Player");
        // Tier 1 is made with Child and so stays active. The others go through Tier, which hides
        // them.
        GameObject tier = Child("1", player);
        GameObject body = Child("Body", tier);
        body.AddComponent<SinMovement>().enabled = false;
        Parts(body, "Atom2", "Atom3", "Atom4");
        // Parts returns only its last part, so just Radioactive gets the fader.
        Fader(Parts(tier, "Ring1", "Ring2", "Ring3", "Fire1", "Radioactive"), false);

        Parts(Child("MainBody", Tier("2", player)), "Eyes", "Tail", "Wings", "GoldenBody", "Stripes", "Slime", "FrontSpikes", "BackSpikes");
        // Tier 2's reference was not kept, so it is found again to add MainBody1 directly under
        // it.
        Parts(player.transform.FindChild("2").gameObject, "MainBody1");
        Parts(Child("Body", Tier("3", player)), "Eyes", "Tounge", "Hat", "LavaBody", "Legs", "Hat2", "Tail", "Wing1", "Wing2", "Hat3");

        tier = Tier("4", player);
        Parts(Child("Apple1", tier), "Face", "Leaf", "Apple2", "Stick", "Apple3", "Sugar");
        // Parts returns Rotator, its last part, so Orange and Banana go under Rotator and
        // RotateObject is added to it.
        GameObject rotator = Parts(tier, "Worm", "Rotator");
        Parts(rotator, "Orange", "Banana");
        RotateObject spin = rotator.AddComponent<RotateObject>();
        spin.ok = false;
        spin.zMaxRot = 90;

        tier = Tier("5", player);
        Parts(Child("Person", tier), "Fire", "Sunglasses", "Hat", "Shoes", "Gloves", "Suit", "IceCream");
        Parts(tier, "Ice", "Ghost");

        tier = Tier("6", player);
        GameObject car = Child("Car", tier);
        Parts(car, "Turbo1", "Lights", "Turbo2", "Engine", "Spoiler", "WheelG1", "WheelG2", "BlackWindows", "BlackCar");
        Child("Wheel1", car, typeof(SpriteRenderer));
        Child("Wheel2", car, typeof(SpriteRenderer));
        Parts(tier, "Blizzard");
        Child("Road", tier, typeof(SpriteRenderer), typeof(MoveRoad));

        tier = Tier("7", player);
        Parts(Child("Main", tier), "Pilot1", "Antena", "Pilot2", "LightBeam", "Shield", "Pilot3", "Egzuz", "LandMarks");
        Parts(tier, "Comit");
        // Like the other prefabs, this one leaves the scene. Build then instantiates a copy named
        // "Player".
        return Engine.Prefab(player);
    }

    /// <summary>The end's prefab: the jelly, whose pieces fly apart, and the jelly god.</summary>
    private static GameObject End()
    {
        GameObject end = new GameObject("End");
        GameObject jelly = Child("EndJelly", end, typeof(SpriteRenderer), typeof(ExplodeJellyScript), typeof(SinMovement));
        jelly.GetComponent<SinMovement>().enabled = false;
        // The jelly starts hidden, with its SinMovement disabled, and its six pieces have gravity
        // off.
        jelly.SetActive(false);
        for (int i = 0; i < 6; i++)
        {
            Child("Piece" + i, jelly, typeof(SpriteRenderer), typeof(Rigidbody)).GetComponent<Rigidbody>().useGravity = false;
        }
        Parts(end, "JellyGod");
        return Engine.Prefab(end);
    }

    private static GameObject Child(string name, GameObject parent, params System.Type[] types)
    {
        GameObject go = new GameObject(name, types);
        // A null parent leaves the object at the top of the scene.
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        return go;
    }

    private static GameObject Tier(string name, GameObject player)
    {
        GameObject tier = Child(name, player);
        tier.SetActive(false);
        return tier;
    }

    /// <summary>Hidden parts with a sprite each; returns the last.</summary>
    private static GameObject Parts(GameObject parent, params string[] names)
    {
        GameObject part = null;
        foreach (string name in names)
        {
            part = Child(name, parent, typeof(SpriteRenderer));
            part.SetActive(false);
        }
        return part;
    }

    private static void Fader(GameObject go, bool meText)
    {
        FadeTransparncy fader = go.AddComponent<FadeTransparncy>();
        fader.meText = meText;
        fader.min = 0.3f;
        fader.max = 1;
        fader.speed = 1;
    }

    private static GameObject Ui(string name, GameObject parent, params System.Type[] types)
    {
        System.Type[] all = new System.Type[types.Length + 1];
        // RectTransform goes first so the object's transform is a RectTransform. Window casts to
        // it, and the cast would fail otherwise.
        all[0] = typeof(RectTransform);
        types.CopyTo(all, 1);
        return Child(name, parent, all);
    }

    private static GameObject Window(string name, GameObject canvas, float width, float height)
    {
        GameObject window = Ui(name, canvas);
        RectTransform rect = (RectTransform)window.transform;
        rect.rect = new Rect(0, 0, width, height);
        // Each window is placed at the middle of the screen.
        rect.position = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        return window;
    }

    private static Text Label(string name, GameObject parent)
    {
        return Ui(name, parent, typeof(Text)).GetComponent<Text>();
    }

    private static void Labels(GameObject parent, params string[] names)
    {
        foreach (string name in names)
        {
            Label(name, parent);
        }
    }

    private static Sprite Art(string name)
    {
        // A blank sprite with only a name, which is the name show prints as "sprite=".
        Sprite sprite = new Sprite();
        sprite.name = name;
        return sprite;
    }
}
