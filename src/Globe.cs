/*
 * While the shared retry timer is finished and active, spins the globe by rotationSpeed degrees
 * per frame and loops its sound; otherwise the sound stops. Pressing the action button in that
 * state restarts the countdown.
 */
using UnityEngine;

public class Globe : MonoBehaviour
{
    public GlobeRetryTimer timer;

    public float rotationSpeed;

    public GameObject globeSound;

    // Update is called once per frame
    void Update()
    {
        if(timer.hasFinished() && timer.isActive())
        {
            transform.RotateAround(transform.localPosition,  Vector3.up, rotationSpeed);
            if (globeSound.GetComponent<AudioSource>().isPlaying == false)
            {
                globeSound.GetComponent<AudioSource>().Play();
            }
        }
        else
        {
            globeSound.GetComponent<AudioSource>().Stop();
        }
        
        if (timer.hasFinished() && timer.isActive() && Input.GetButtonDown("Action Button"))
        {
           timer.run();
        }
    }
}
