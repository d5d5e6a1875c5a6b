using UnityEngine;

public class MoveRoad : MonoBehaviour {

    Vector3 originPos;
    float timer;

	// Use this for initialization
	void Start () {
        originPos = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
        timer += Time.deltaTime;
        // Moves 128 units per second along local x, so the road travels 256 units before it snaps
        // back.
        transform.Translate(Time.deltaTime * 128, 0, 0);
        // The snap back every 2 s only looks seamless if the road texture repeats every 256 units.
        if (timer > 2)
        {
            transform.localPosition = originPos;
            timer = 0;
        }
	}
}
