/*
 * Spins the object around the world origin, starting at startRotationSpeed degrees per second.
 * After StartDecreasingSpeed, the speed drops each second by 100 times the seconds since Start
 * until it falls below 200. It then halts once its y angle is within 2 degrees past a multiple of
 * 90, and RotationFinished reports the halt.
 */
using UnityEngine;

public class MerryGoRoundScript : MonoBehaviour
{
    public GameObject levelManager;

    public float startRotationSpeed;

    private float currentRotatingSpeed;

    private float stopStartTime;

    private bool decreaseSpeed;
    
  // Start is called before the first frame update
  void Start()
  {
      currentRotatingSpeed = startRotationSpeed;
      stopStartTime = Time.time;
      decreaseSpeed = false;
  }

  // Update is called once per frame
  void Update()
  {
      if(currentRotatingSpeed > 0)
      {
          transform.RotateAround(Vector3.zero, Vector3.up , 1f * currentRotatingSpeed * Time.deltaTime);

          if (decreaseSpeed)
          {
              if (currentRotatingSpeed < 200)
              {
                  if (transform.localEulerAngles.y % 90 < 2f)
                  {
                      currentRotatingSpeed = 0;
                  }
              }
              else
              {
                  currentRotatingSpeed = currentRotatingSpeed - (Time.time - stopStartTime) * 100f* Time.deltaTime;
              }
          }
      }
  }

  public void StartDecreasingSpeed()
  {
      decreaseSpeed = true;
  }

  public bool RotationFinished()
  {
      // The exact comparison works because the stop branch assigns 0 directly.
      return currentRotatingSpeed == 0;
  }
}
