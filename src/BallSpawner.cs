using UnityEngine;

public class BallSpawner : MonoBehaviour
{
  public GameObject ball;

  // Start is called before the first frame update
  void Start()
  {
  }

  // Update is called once per frame
  void Update()
  {
    // Removes every object tagged "Player" in the scene, not just the balls this spawner made.
    if (Input.GetKeyDown("delete"))
    {
      // find all "Player" tags
      GameObject[] gos = GameObject.FindGameObjectsWithTag("Player");

      if (gos.Length > 0)
      {
        foreach (GameObject go in gos)
        {
          // remove them
          Destroy(go);
        }
      }
    }

    if (Input.GetKeyDown("space"))
    {
      CreateBall();
    }
  }

  private GameObject CreateBall()
  {
    // create the ball
    // Each space press adds another ball at the spawner's position, with no limit on the count.
    return Instantiate(ball, transform.position, Quaternion.identity);
  }
}
