using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Resets the scrollbar to 0 on start and then destroys its own GameObject, so this works only if
/// it sits on a separate object that also has a Scrollbar.
/// </summary>
public class ResetScrollbar : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GetComponent<Scrollbar>().value = 0;
        Destroy(this.gameObject);
	}
}
