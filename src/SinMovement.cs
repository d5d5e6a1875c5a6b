using UnityEngine;

/// <summary>
/// While enabled, moves its object back and forth along x on a sine wave around where it stood
/// when first enabled.
/// </summary>
public class SinMovement : MonoBehaviour
{
    public float amplitude = 0.1f; // farthest distance from where it stood
    public float speed = 5; // radians of the wave per second

    private Vector3 origin;
    private float time;

    void Start()
    {
        origin = transform.localPosition;
    }

    void Update()
    {
        time += Time.deltaTime;
        transform.localPosition = origin + new Vector3(amplitude * Mathf.Sin(time * speed), 0, 0);
    }
}
