/*
 * Manages a UI panel of unlockable buttons. InitBook locates the panel under the Canvas. UnlockNew
 * and ResetBook then switch buttons' interactable state and icons, and UpdateUnlockCount recounts
 * the enabled buttons to refresh a counter text and report the total to SaveClass. OpenBook and
 * CloseBook show or hide the panel by running scale-animation coroutines, stopping the opposite
 * one first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UniverseBookScript : MonoBehaviour
{

	private Transform book;
	public bool isOpen;

	public int maxUnlocked = 2;

	public Sprite lockedSprite;

	public void InitBook(){
		// InitBook must run before any other method, since they all dereference book.
		book = GameObject.Find("Canvas").transform.FindChild("UniverseBook");
	}

	public void UnlockNew(int startId, int endId){
		for (int i = startId; i < endId; i++) {
			// Buttons are grouped five per row, so id 7 resolves to Line1/Button7.
			Transform button = book.FindChild ("Rect").FindChild ("Content").FindChild ("Line" + (i / 5)).FindChild ("Button" + i);
			button.GetComponent<Button> ().interactable = true;
			button.FindChild ("Image").GetComponent<Image>().sprite = HelperClass.GetInfo (i).icon;
		}
		maxUnlocked = endId;
		UpdateUnlockCount ();
	}

	public void ResetBook(){
		int count = HelperClass.GetObjectsCount ();
		// Ids 0 and 1 are never relocked, so they stay unlocked after a reset.
		for (int i = 2; i < count; i++) {
			Transform button = book.FindChild ("Rect").FindChild ("Content").FindChild ("Line" + (i / 5)).FindChild ("Button" + i);
			button.GetComponent<Button> ().interactable = false;
			button.FindChild ("Image").GetComponent<Image>().sprite = lockedSprite;
		}
		UpdateUnlockCount ();
	}

	public void UpdateUnlockCount(){
		int count = HelperClass.GetObjectsCount ();
		int unlockedCount = 0;
		for (int i = 0; i < count; i++) {
			Transform button = book.FindChild ("Rect").FindChild ("Content").FindChild ("Line" + (i / 5)).FindChild ("Button" + i);
			if(button.GetComponent<Button> ().interactable)unlockedCount++;
		}
		this.GetComponent<SaveClass> ().UpdateKongStats (unlockedCount);
		// For example, 3 of 8 unlocked shows "3/8 (37.50%)".
		book.FindChild ("Counter").GetComponent<Text> ().text = unlockedCount + "/" + count + " (" + ((double)unlockedCount / count * 100d).ToString("n2") + "%)";
	}

	public void OpenBook ()
	{
		if(!isOpen){
			// Stopping the opposite coroutine by name keeps the two animations from fighting over
			// localScale.
			StopCoroutine ("FadeOut");
			StartCoroutine ("FadeIn");
			isOpen = true;
		}else{
			CloseBook ();
		}
	}

	public void CloseBook(){
		StopCoroutine ("FadeIn");
		StartCoroutine ("FadeOut");
		isOpen = false;
	}

	private IEnumerator FadeIn(){
		float counter = 0.0f;
		while (counter <= 1.0f) {
			book.localScale = Vector3.one * counter;
			yield return new WaitForSeconds(0.001f);
			counter += 0.08f;
		}
		book.localScale = Vector3.one;
	}

	private IEnumerator FadeOut(){
		float counter = 1.0f;
		while (counter >= 0.0f) {
			book.localScale = Vector3.one * counter;
			yield return new WaitForSeconds(0.01f);
			counter -= 0.08f;
		}
		book.localScale = Vector3.zero;
	}

}
