/*
 * Spins its object each frame at a fixed per-axis rate in degrees per second, picked randomly
 * between the min and max fields when ok is set, otherwise taken from the max fields.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour
{
    public float xMinRot;
    public float yMinRot; 
    public float zMinRot;

    public float xMaxRot;
    public float yMaxRot;
    public float zMaxRot;

    private float xRot, yRot, zRot;
    public bool ok = true;

	// Use this for initialization
	void Start () {
	    if (ok)
	    {
		    xRot = Random.Range(xMinRot, xMaxRot);
		    yRot = Random.Range(yMinRot, yMaxRot);
		    zRot = Random.Range(zMinRot, zMaxRot);
	    }
	    else
	    {
	        xRot = xMaxRot;
            yRot = yMaxRot;
            zRot = zMaxRot;
	    }
	}
	
	// Update is called once per frame
	void Update () {
        // Scaling by deltaTime keeps the spin rate independent of frame rate.
        transform.Rotate(new Vector3(xRot, yRot, zRot) * Time.deltaTime);
	}
}
