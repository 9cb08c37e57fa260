/*
 * Hurts the player on contact: each hit from a Player-tagged object lowers its
 * vThirdPersonController maxHealth by 10, or shows the game over panel through panels_script on
 * the canvas.
 */
using Invector.CharacterController;
using UnityEngine;

public class barrel_script : MonoBehaviour
{
    public Canvas canvas;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag=="Player")
        {
            print(collision.gameObject.name);

            // Health is checked before it is lowered, so a player at 10 drops to 0 and survives,
            // and the next hit ends the game.
            if ((collision.
               gameObject.GetComponent<vThirdPersonController>().maxHealth <= 0))
            {
                Invoke("Gameover", 0f);
            }
            else
            {
                collision.
                gameObject.GetComponent<vThirdPersonController>().maxHealth -= 10;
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
