using UnityEngine;

public class InstructionCanvasScript : MonoBehaviour
{
    /// <summary>
    /// The timer counts from Time.time at Start, so the canvas hides about 1.75 seconds after it is
    /// enabled.
    /// </summary>
    private float startTime;
    private float currentTime;
    
    // Start is called before the first frame update
    void Start()
    {
        startTime = Time.time;
        currentTime = startTime;
    }

    // Update is called once per frame
    void Update()
    {
        currentTime = currentTime + Time.deltaTime;

        // Once the object is inactive, Update stops running, so the hide happens only once.
        if (currentTime - startTime >= 1.75)
        {
            gameObject.SetActive(false);
        }
    }
}
