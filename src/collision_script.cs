/*
 * Hurts the player on contact: each hit from a Player-tagged object lowers its
 * vThirdPersonController maxHealth by 20, or ends the game through panels_script.
 */
using Invector.CharacterController;
using UnityEngine;
using UnityEngine.UI;

public class collision_script : MonoBehaviour
{
    public Canvas canvas;

    public Button pause;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag=="Player")
        {
            print(collision.gameObject.name);

            // Health is checked before it is lowered, so 20 falls to 0 and only the following hit
            // triggers game over.
            if ((collision.
                gameObject.GetComponent<vThirdPersonController>().maxHealth <= 0))
            {
                Invoke("Gameover", 0f);
                // Hides the pause button so it can't be used behind the game over panel.
                pause.gameObject.SetActive(false);
            }
            else
            {
                collision.
                gameObject.GetComponent<vThirdPersonController>().maxHealth -= 20;
            }
        }
    }

    public void Gameover()
    {
        canvas.GetComponent<panels_script>().GameOver();
    }
    void Update()
    {
      
    }
}
