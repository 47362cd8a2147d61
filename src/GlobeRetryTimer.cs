/*
 * Counts down secondsToGo after run. hasFinished turns true once the time runs out or after stop,
 * and the other globe scripts poll it together with isActive.
 */
using UnityEngine;

public class GlobeRetryTimer : MonoBehaviour
{

    private float timeLeft;

    public float secondsToGo = 2f;

    private bool active;

    // Start is called before the first frame update
    void Start()
    {
        active = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (!hasFinished())
            timeLeft -= Time.deltaTime;

    }

    public void run()
    {
        active = true;
        timeLeft = secondsToGo;
    }

    public void stop()
    {
        active = false;
    }
    public bool isActive()
    {
        return active;
    }
    public bool hasFinished()
    {
        if (timeLeft <= 0f || !active)
        {
            // Stopping zeroes the remaining time, so the timer reads as finished until run is
            // called again.
            timeLeft = 0f;
            return true;
        }
        else
        {
            return false;
        }
    }
}
