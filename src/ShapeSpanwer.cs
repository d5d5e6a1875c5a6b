using UnityEngine;

/// <summary>
/// Spawns creatures of the entries that the current scale shows, at a steady pace, entering from
/// the left under this object. Each is named "id,n", since ClickDetection and CreatureScript read
/// the entry id from the name. Needs ShapeMovement on the same object.
/// </summary>
public class ShapeSpanwer : MonoBehaviour
{
    public GameObject creature; // the prefab
    public float spawnTime = 1; // seconds between two creatures
    public float startX = -12, minY = -4, maxY = 4;
    public int autoKillRate; // percent of the creatures that collect themselves at x = 10

    private int minIndex, maxIndex; // entries minIndex to maxIndex - 1 spawn
    private int spawned;
    private float timer;
    private ShapeMovement sms;

    void Start()
    {
        sms = GetComponent<ShapeMovement>();
    }

    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= spawnTime)
        {
            timer = 0;
            int id = Random.Range(minIndex, maxIndex);
            GameObject c = Instantiate(creature) as GameObject;
            c.name = id + "," + spawned;
            c.transform.parent = transform;
            c.transform.localPosition = new Vector3(startX, Random.Range(minY, maxY), 0);
            c.GetComponent<SpriteRenderer>().sprite = HelperClass.GetInfo(id).icon;
            sms.Resize(c.transform);
            // Spread evenly: of each hundred in a row, autoKillRate collect themselves.
            if (spawned * autoKillRate % 100 < autoKillRate)
            {
                c.GetComponent<CreatureScript>().AutoKill();
            }
            spawned++;
        }
    }

    /// <summary>
    /// The range grows to the entries whose size fits in scaleSizeT, and the book unlocks those
    /// reached. settled is true once the scale has settled on scaleSizeT: then the entries under a
    /// hundredth of it, too small to see, leave the bottom of the range (the largest one in range
    /// always stays). While the scale still eases toward scaleSizeT (false), only the top grows,
    /// so what is on screen keeps spawning.
    /// </summary>
    public void UpdateSpawnIndexes(double scaleSizeT, bool settled)
    {
        while (maxIndex < HelperClass.GetObjectsCount() && HelperClass.GetInfo(maxIndex).size <= scaleSizeT)
        {
            maxIndex++;
        }
        while (settled && minIndex < maxIndex - 1 && HelperClass.GetInfo(minIndex).size < scaleSizeT / 100)
        {
            minIndex++;
        }

        UniverseBookScript book = GameObject.Find("__Scripts").GetComponent<UniverseBookScript>();
        if (maxIndex > book.maxUnlocked)
        {
            book.UnlockNew(book.maxUnlocked, maxIndex);
        }
    }
}
