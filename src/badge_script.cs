/*
 * A spinning pickup: when a Player-tagged object enters its trigger, it adds one to badge_count on
 * the assigned player, then shows and plays the shine particles and disables itself.
 */
using UnityEngine;

public class badge_script : MonoBehaviour
{
    public GameObject player;

    public GameObject shine;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.gameObject.name);

        if (other.gameObject.tag == "Player")
        {
            print(other.gameObject.tag);
            Count_Badge();
            shine.gameObject.SetActive(true);
            shine.gameObject.GetComponent<ParticleSystem>().Play();
            // Deactivating last lets the badge be collected only once.
            this.gameObject.SetActive(false);
        }

    }

   public void Count_Badge()
    {
        player.gameObject.GetComponent<badge_count>().current_badge++;
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins 60 degrees per second about local Z, whatever the frame rate.
        this.transform.Rotate(0, 0, 60 * Time.deltaTime);
    }
}
