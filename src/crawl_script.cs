using UnityEngine;

public class crawl_script : MonoBehaviour
{    public GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

  /// <summary>
  /// Body is empty, so a button wired here has no effect.
  /// </summary>
  public  void Crawl_Btn()
    {
      
    }

    void Update()
    {
        
    }
}
