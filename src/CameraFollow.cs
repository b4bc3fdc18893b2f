using UnityEngine;


public class CameraFollow : MonoBehaviour
{
  public float camera_lag_factor = 0.3f;
  public string tagName = "Player";

  private GameObject[] balls;

  // Start is called before the first frame update
  void Start()
  {

  }

  // Update is called once per frame
  void FixedUpdate()
  {
    // The tag is searched every physics step, so balls added or removed are picked up at once.
    balls = GameObject.FindGameObjectsWithTag(tagName);


    float ySum = 0;
    float yPos = 0;

    // average Y pos of ball
    if (balls.Length > 0)
    {
      foreach (GameObject ball in balls)
      {
        ySum += ball.transform.position.y;
      }

      ySum /= balls.Length;
      yPos = ySum;
    }
    else
    {
      // With no balls, the target is the camera's own height, so it stays put.
      yPos = this.transform.position.y;
    }


    // This moves 30% of the remaining gap each step, for example 0 to 10 gives 3, then 5.1.
    float v = Mathf.Lerp(transform.position.y, yPos, camera_lag_factor);
    transform.position = new Vector3(transform.position.x, v, transform.position.z);

  }
}
