using UnityEngine;

/// <summary>
/// Moves the creatures under this object to the right and sizes each by its entry's size over
/// StatsScript.scaleSize. Needs StatsScript on the same object.
/// </summary>
public class ShapeMovement : MonoBehaviour
{
    public bool updateSize; // true while StatsScript eases scaleSize toward a new scaleSizeT
    public float speed = 2; // units per second
    public float endX = 12; // local x of the screen's right edge
    public float sizeFactor = 10; // how many units wide a creature as large as the scale is

    private StatsScript sts;
    private bool started, wasUpdating;

    void Start()
    {
        sts = GetComponent<StatsScript>();
    }

    void Update()
    {
        // The first Update comes after every Start, so the game has started; when an easing ends
        // the scale text and the spawn range settle on the final scale.
        bool settle = !started || (wasUpdating && !updateSize);
        started = true;
        wasUpdating = updateSize;
        if (settle)
        {
            sts.UpdateScaleSize();
        }

        for (int i = 0; i < transform.childCount; i++)
        {
            Transform creature = transform.GetChild(i);
            creature.Translate(speed * Time.deltaTime, 0, 0);
            if (creature.localPosition.x > endX)
            {
                Destroy(creature.gameObject);
            }
            else if (updateSize)
            {
                Resize(creature);
            }
        }
    }

    /// <summary>
    /// A creature that is being killed has its collider off and keeps the scale it shrinks with.
    /// </summary>
    public void Resize(Transform creature)
    {
        if (creature.GetComponent<BoxCollider2D>().enabled)
        {
            double size = HelperClass.GetInfo(int.Parse(creature.name.Split(',')[0])).size;
            creature.localScale = Vector3.one * (float)(size / sts.scaleSize * sizeFactor);
        }
    }
}
