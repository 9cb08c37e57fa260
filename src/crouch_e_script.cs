/*
 * A one-shot trigger: a Player-tagged object entering it gets its Animator switched to the defult
 * controller, then this object deactivates.
 */
using UnityEngine;

public class crouch_e_script : MonoBehaviour
{
    public RuntimeAnimatorController defult;
    public RuntimeAnimatorController other_anim;
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.gameObject.name);

        if (other.gameObject.tag=="Player")
        {
            print(other.gameObject.tag);
            // The player's own Animator is changed, not this object's.
            other.gameObject.GetComponent<Animator>().runtimeAnimatorController= defult;
            this.gameObject.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
