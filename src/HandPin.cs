using UnityEngine;
using UnityEngine.SceneManagement;


public class HandPin : MonoBehaviour
{
    public GlobeRetryTimer timer;

    private bool showPin;
    
    // Start is called before the first frame update
    void Start()
    {
        showPin = true;
    }

    // Update is called once per frame
    void Update()
    {
        // The hand pin shows while the globe is spinning and hides during the countdown, the
        // reverse of GlobePin.
        if (showPin != timer.hasFinished() && timer.isActive())
        {
            showPin = !showPin;

            foreach (MeshRenderer r in transform.GetComponentsInChildren<MeshRenderer>())
            {
                r.enabled = showPin;
            }
        }
    }
}
