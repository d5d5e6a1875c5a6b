/*
 * Tracks travel speed and distance through a fixed-size universe, keeps the stats labels current,
 * and switches background sprite sets as the view scale grows. Init must run before Update or any
 * speed method, because it looks up the labels, the sibling ShapeMovement and ShapeSpanwer
 * components, and the renderers. Every speed change goes through UpdateSpeed. It recomputes
 * totalSpeed, raises the scale target by factors of 8 until it exceeds the speed, restarts scale
 * easing and may start a style change. Each frame, Update banks speed into a pool, drains the pool
 * into distance, eases scaleSize toward its target and cross-fades the backgrounds.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatsScript : MonoBehaviour {

	public double totalSpeed;
	public double distanceTraveled;
	private ShapeMovement sms;
	private ShapeSpanwer sps;
	private Text speedL;
	private Text distanceTraveledL;
	private Text distanceLeftL;
	private Text scaleL;
	private Text upgradesPanelSpeed;
	private Text rpmText;
	private SpriteRenderer[] bgs;
	private Text[] stats;
	public Transform[] bgList;
	public Transform[] statsList;
	/// <summary>
	/// Stats text colours, one per style, indexed by bgToChange/3; when bgToChange is 0 the fade
	/// starts from the last entry and wraps to the first.
	/// </summary>
	private Color[] bgStatsColor;
	public double universeSize;
	private float timer = 0f;
	//my vars
	public double scaleSize = 2f * Mathf.Pow(10,-23);
	public double speedMultiplier = 1;
	public double speedUpgrades = 1;
	public double baseSpeed = Mathf.Pow(10,-24);
	//since the scale size can be huge, I have to use this too
	private float myTimer = 1f;
	public double scaleSizeT = 2f * Mathf.Pow(10,-23);
	private float bgTimer = 0f;
	/// <summary>
	/// Ensures ResetStory is called only once, on the first frame the distance left reaches zero or
	/// below.
	/// </summary>
	public bool firstFrameZero = true;
	/// <summary>
	/// Distance earned but not yet added to distanceTraveled.
	/// </summary>
	public double pool = 0;
	private bool countToOne = false;//use to let the bgs switch between each other (allow colors to blend e.g. slowly switch from style 2 to 3)
	private int bgToChange = 0;//indexes 0, 3, 6, 9, or 12
	//0: starting stars; 1: purple/blue stars; 2: blue/yellow stars; 3: galaxy stuff; 4: nebula stuff
	public int style = 0;//which style to be displayed currently
	
	public void Init () {
		universeSize = 250 * System.Math.Pow(10,24);
		speedL = GameObject.Find ("Canvas").transform.FindChild ("StatsLabels").FindChild ("Speed").GetComponent<Text>();
		scaleL = GameObject.Find ("Canvas").transform.FindChild ("Scale").FindChild ("Text").GetComponent<Text>();
		upgradesPanelSpeed = GameObject.Find ("Canvas").transform.FindChild ("Upgrades").FindChild ("Speed").GetComponent<Text>();
		distanceTraveledL = GameObject.Find ("Canvas").transform.FindChild ("StatsLabels").FindChild ("DistanceTraveled").GetComponent<Text>();
		distanceTraveledL.text = "Distance Traveled: "+HelperClass.DoubleToText(distanceTraveled);
		distanceLeftL = GameObject.Find ("Canvas").transform.FindChild ("StatsLabels").FindChild ("DistanceLeft").GetComponent<Text>();
		distanceLeftL.text = "Distance Left: "+HelperClass.DoubleToText(universeSize - distanceTraveled);
		rpmText = GameObject.Find ("Canvas").transform.FindChild ("StatsLabels").FindChild ("RPM").GetComponent<Text>();
		sms = gameObject.GetComponent<ShapeMovement>();
		sps = gameObject.GetComponent<ShapeSpanwer>();
		bgs = new SpriteRenderer[bgList.Length];
		for (int i = 0; i < bgList.Length; i++) {
			bgs[i] = bgList[i].GetComponent<SpriteRenderer>();
		}
		stats = new Text[statsList.Length];
		for (int i = 0; i < statsList.Length; i++) {
			stats[i] = statsList[i].GetComponent<Text>();
		}
		bgStatsColor = new Color[] {new Color(0.2f, 0.2f, 0.2f), new Color(0.9f, 0.9f, 0.9f), new Color(0.8f, 0.8f, 0.8f)};
	}
	
	void Update () {
		//pool update
		timer += Time.deltaTime;
		// Each time more than a second has passed, a full second of totalSpeed goes into the pool;
		// timer is reset to 0, so the fraction beyond one second is dropped.
		if (timer > 1f) {
			pool += totalSpeed;
			timer = 0;
		}

		if (pool > 0) {
			// Moves one sixtieth of the pool per frame, so the pool shrinks geometrically rather
			// than emptying: a pool of 60 adds 1 and leaves 59, then adds about 0.983.
			distanceTraveled += pool/60;
			pool -= pool/60;
			distanceTraveledL.text = "Distance Traveled: "+HelperClass.DoubleToText(distanceTraveled)+"s";
			// Once distance left is zero or below, the label shows 0 instead of a negative value.
			if (universeSize - distanceTraveled <= 0) { 
				if (firstFrameZero) {
					GameObject.Find ("__Scripts").GetComponent<EndScript>().ResetStory();
					firstFrameZero = false;
				}
				distanceLeftL.text = "Distance Left: "+HelperClass.DistnaceLeft(0.0)+"s";
			} else {
				distanceLeftL.text = "Distance Left: "+HelperClass.DistnaceLeft(universeSize - distanceTraveled)+"s";
			}
		}
		
		if (myTimer < 1) {//used to modify the scale size (which uses doubles)
			// myTimer grows by a quarter of deltaTime, so easing ends after about four seconds.
			// Each frame, scaleSize covers that fraction of the remaining gap, so the approach
			// speeds up toward the end.
			myTimer += Time.deltaTime/4f;
			scaleSize = scaleSize + (scaleSizeT - scaleSize)*myTimer;
			if (myTimer >= 1) {
				sms.updateSize = false;
			}
		}

		if (countToOne) {
			
			bgTimer += Time.deltaTime/2;
			
			// The new style's three renderers fade in over two seconds. The previous three fade
			// out with the complementary alpha; for style 0, the previous three are the last three
			// in the array.
			bgs[bgToChange].color = new Color(1,1,1,bgTimer);
			bgs[bgToChange+1].color = new Color(1,1,1,bgTimer);
			bgs[bgToChange+2].color = new Color(1,1,1,bgTimer);
			
			if (bgToChange != 0) {
				bgs[bgToChange-1].color = new Color(1,1,1,1-bgTimer);
				bgs[bgToChange-2].color = new Color(1,1,1,1-bgTimer);
				bgs[bgToChange-3].color = new Color(1,1,1,1-bgTimer);
			} else {
				bgs[bgs.Length-1].color = new Color(1,1,1,1-bgTimer);
				bgs[bgs.Length-2].color = new Color(1,1,1,1-bgTimer);
				bgs[bgs.Length-3].color = new Color(1,1,1,1-bgTimer);
			}
			
			for (int i = 0; i < stats.Length; i++) {
				if (bgToChange/3 - 1 >= 0)
					stats[i].color = Color.Lerp(bgStatsColor[bgToChange/3 - 1], bgStatsColor[bgToChange/3], bgTimer);
				else
					stats[i].color = Color.Lerp(bgStatsColor[bgStatsColor.Length - 1], bgStatsColor[0], bgTimer);
			}
			
			// Ends the transition. The lerp above gives stats[8] an opaque colour, so its alpha is
			// set back to 0.
			if (bgTimer > 1f) {
				countToOne = false;
				bgTimer = 0f;
				stats[8].color = new Color (stats[8].color.r, stats[8].color.g, stats[8].color.b, 0);
			}
		
		}
	}
	
	/// <summary>
	/// The level multiplier replaces the old value, upgrades multiply onto the existing factor, and
	/// the base speed replaces the old value.
	/// </summary>
	public void UpdateSpeedMultiplier(double a) {//for level-ups
		speedMultiplier = a;
		rpmText.text = "Level Multiplier: x"+HelperClass.NumToString(speedMultiplier);
		UpdateSpeed();
	}
	
	public void UpdateSpeedUpgrades(double a) {//for spd upgrade (buying it)
		// Purchases compound: two upgrades of 1.5 give a factor of 2.25.
		speedUpgrades = speedUpgrades*a;
		UpdateSpeed();
	}
	
	public void ResetSpeedUpgrades() {
		speedUpgrades = 1;
		UpdateSpeed();
	}
	
	public void UpdateSpeedBase(double a) {//for prestiging
		baseSpeed = a;
		UpdateSpeed();
	}
	
	private void UpdateSpeed() {
		totalSpeed = baseSpeed * speedMultiplier * speedUpgrades;
		speedL.text = "Speed: "+HelperClass.DoubleToText(totalSpeed)+"/s";
		upgradesPanelSpeed.text = speedL.text;
		//possible stuff to update cuz speed update
		bool updatedScale = false;
		// Each pass makes the old target the new easing start and multiplies the target by 8. For
		// example, with scaleSizeT at 2e-23 and totalSpeed at 1e-21, the first pass gives 1.6e-22
		// and the second gives 1.28e-21, which ends the loop.
		while (totalSpeed > scaleSizeT) {
			updatedScale = true;
			scaleSize = scaleSizeT;
			scaleSizeT = scaleSize*8;
			myTimer = 0;
			//update scaleL
			string scaleText = HelperClass.DoubleToText(scaleSizeT);
			string[] words = scaleText.Split(' ');
			string[] number = words[0].Split('.');
			// The text from DoubleToText is split into a number part and a unit word. Only an
			// exact 1.000 leaves the unit word without the trailing s.
			if (number[0].Length == 1 && number[0][0] == '1' && number[1] == "000") {
				if(number.Length > 1)
					scaleL.text = number[0]+"."+number[1]+" "+words[1];
				else
					scaleL.text = number[0]+" "+words[1];
			} else {
				if (number.Length > 1)
					scaleL.text = number[0]+"."+number[1]+" "+words[1]+"s"; //indicates the display of size is per second
				else
					scaleL.text = number[0]+" "+words[1]+"s";
			}
			
			sms.updateSize = true;
			// From style 0, a target above 1.9e6 jumps straight to style 2 with no fade. A target
			// above 8e-3 steps to style 1 with a fade, and style 1 steps to 2 past 1.9e6. These
			// checks repeat on every pass, so one large speed jump can step more than once.
			if (scaleSizeT > 1.9 * Mathf.Pow(10, 6) && style == 0) {
				style = 2;
				SwitchStyle(2, true);
			} else if (scaleSizeT > 8 * Mathf.Pow(10, -3) && style == 0) {
				style ++;
				SwitchStyle(style, false);
			} else if (scaleSizeT > 1.9 * Mathf.Pow(10, 6) && style == 1) {
				style ++;
				SwitchStyle(style, false);
			}
		}
		// The spawner is told only once, after the loop, using the final target.
		if (updatedScale) {
			sps.UpdateSpawnIndexes(scaleSizeT, false);
		}
	}
	
	public void SwitchStyle(int id, bool flash) {//0: fading blackish bgs, 1: starry bgs, 2: distant starry bgs, 3: milky way type bgs
		// Each style owns three consecutive renderers starting at index id*3.
		bgToChange = id*3;
		//make sure that the one shown isn't the old/new one
		if (bgToChange == 0) {
			bgs[3].color = new Color(1,1,1,0);
			bgs[4].color = new Color(1,1,1,0);
			bgs[5].color = new Color(1,1,1,0);
		} else if (bgToChange == 3) {
			bgs[8].color = new Color(1,1,1,0);
			bgs[7].color = new Color(1,1,1,0);
			bgs[6].color = new Color(1,1,1,0);
		} else {
			bgs[0].color = new Color(1,1,1,0);
			bgs[1].color = new Color(1,1,1,0);
			bgs[2].color = new Color(1,1,1,0);
		}

		if (!flash) {//transitioning...
			bgTimer = 0;
			countToOne = true;
		} else {//skip the transition (only used at start of game/new game)
			// Instant switch: the new three renderers become fully opaque, the previous three are
			// hidden, and the stats colours are set without a lerp.
			bgs[bgToChange].color = new Color(1,1,1,1);
			bgs[bgToChange+1].color = new Color(1,1,1,1);
			bgs[bgToChange+2].color = new Color(1,1,1,1);
			
			if (bgToChange != 0) {
				bgs[bgToChange-1].color = new Color(1,1,1,0);
				bgs[bgToChange-2].color = new Color(1,1,1,0);
				bgs[bgToChange-3].color = new Color(1,1,1,0);
			} else {
				bgs[bgs.Length-1].color = new Color(1,1,1,0);
				bgs[bgs.Length-2].color = new Color(1,1,1,0);
				bgs[bgs.Length-3].color = new Color(1,1,1,0);
			}

			//display the new stats color
			for (int i = 0; i < stats.Length; i++) {
				if (bgToChange/3 - 1 >= 0)
					stats[i].color = bgStatsColor[bgToChange/3];
				else
					stats[i].color = bgStatsColor[0];
			}
			stats[8].color = new Color (stats[8].color.r, stats[8].color.g, stats[8].color.b, 0);
			stats[13].color = new Color (stats[8].color.r, stats[8].color.g, stats[8].color.b, 0);
		}
	}
	
	//used by sms
	public void UpdateScaleSize() {
		// Rebuilds the scale label from the current target. It then updates the spawner with true,
		// whereas UpdateSpeed passes false.
		string scaleText = HelperClass.DoubleToText(scaleSizeT);
		string[] words = scaleText.Split(' ');
		string[] number = words[0].Split('.');
		if (number[0].Length == 1 && number[0][0] == '1' && number[1] == "000") {
			scaleL.text = number[0]+"."+number[1]+" "+words[1];
		} else if (number.Length > 1) {
			scaleL.text = number[0]+"."+number[1]+" "+words[1]+"s"; //indicates the display of size is per second
		} else {
			// From 1,000 yottametres on the text has no dot, as UpdateSpeed allows for.
			scaleL.text = number[0]+" "+words[1]+"s";
		}
		
		sps.UpdateSpawnIndexes(scaleSizeT, true);
	}
}
