// Replacement for the Invector third-person controller (outside code no registry serves): only the members the
// scripts of src/ use. It does not move the player.
using UnityEngine;

namespace Invector.CharacterController
{
    public class vThirdPersonController : MonoBehaviour
    {
        public int maxHealth = 100;
        // 0 means dead.
        public int currentHealth;
        // 0 freezes the player, 1 lets it go.
        public float timeScale = 1;

        void Start()
        {
            currentHealth = maxHealth;
        }
    }
}
