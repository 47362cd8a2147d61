/*
 * Holds the arm level while the shared retry timer is finished and active, and tilts it otherwise.
 */
using UnityEngine;

public class Arm : MonoBehaviour
{

    public GlobeRetryTimer timer;

    // Update is called once per frame
    void Update()
    {
        if(timer.hasFinished() && timer.isActive())
            transform.rotation = Quaternion.identity;
        else
        {
            transform.rotation = new Quaternion(0.6981317f, 0f, 0f, 1f);
        }
    }
}
