using UnityEngine;

public class BallShooter : MonoBehaviour
{
  public GameObject bullet;
  public float force = 100f;

  // Start is called before the first frame update
  void Start()
  {
    // This sets gravity for the whole scene, not only for the projectiles.
    Physics.gravity = new Vector3(0, -9.8f, 0); 
  }

  // Update is called once per frame
  void Update()
  {
    if (Input.GetKeyDown("space"))
    {
      GameObject clone = Instantiate(bullet, transform.position, Quaternion.identity);
      // The push is along world minus Z, and the bullet prefab needs a Rigidbody.
      clone.GetComponent<Rigidbody>().AddForce(new Vector3(0, 0, -1) * force);
    }
  }
}
