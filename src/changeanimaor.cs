using UnityEngine;

public class changeanimaor : MonoBehaviour
{
    public RuntimeAnimatorController defult;
    public RuntimeAnimatorController other_anim ;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        // Only colliders tagged lowercase "finish" react; tag comparison is case-sensitive.
        if (other.gameObject.tag=="finish")
        {
            // Replaces the controller on this object's own Animator and plays its sound.
            this.gameObject.GetComponent<Animator>().runtimeAnimatorController = other_anim;
            this.gameObject.GetComponent<AudioSource>().Play();
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
