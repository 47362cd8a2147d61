using UnityEngine;

public class GlobePin : MonoBehaviour
{
    public GlobeRetryTimer timer;

    private bool showPin;
    
    // Start is called before the first frame update
    void Start()
    {
        showPin = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Shows the pin while the countdown is running; once the timer is stopped it stays
        // visible.
        if (showPin != !timer.hasFinished() && timer.isActive())
        {
            showPin = !showPin;
            showOrHidePin();
        }
        else if (!timer.isActive())
        {
            showPin = true;
            showOrHidePin();
        }
    }

    void showOrHidePin()
        
    {
        foreach (MeshRenderer r in transform.GetComponentsInChildren<MeshRenderer>())
        {
            r.enabled = showPin;
        }
    }
    
}
