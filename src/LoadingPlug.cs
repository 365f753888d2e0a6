using UnityEngine;

public class LoadingPlug : MonoBehaviour
{
    public LoadingBar_5 loadingBar;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTriggerEnter(Collider other)
    {
        // sucking is true only while the plug overlaps the object named "LoadingPlugTrigger".
        // Leaving that object clears it.
        if(other.gameObject.name == "LoadingPlugTrigger")
        {
            loadingBar.sucking = true;
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "LoadingPlugTrigger")
        {
            loadingBar.sucking = false;
        }
    }
}
