using UnityEngine;

public class RepelNormal : MonoBehaviour
{
  public float strength = 15f;

  // Start is called before the first frame update
  void Start()
  {

  }


  void OnCollisionEnter(Collision col)
  {
    // Only layer 9 objects are pushed, and they need a Rigidbody.
    if (col.gameObject.layer == 9)
    {
      Rigidbody m_Rigidbody = col.gameObject.GetComponent<Rigidbody>();
      // The push follows this bumper's forward axis, whatever the angle of impact.
      m_Rigidbody.AddForce(transform.forward * strength);
    }
  }
}
