using UnityEngine;

public class badge_count : MonoBehaviour
{
    public int total_badge;
    public int current_badge;
    public GameObject point;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Equality is checked every frame, so the goal appears only while counts match.
        if (total_badge==current_badge)
        {
            point.gameObject.SetActive(true);
        }
    }
}
