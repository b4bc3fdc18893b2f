/*
 * Pushes colliding layer-9 bodies away from this object and sets the animator's LightUp flag.
 */
using UnityEngine;

public class RepelRadial : MonoBehaviour
{
  public float strength = 15f;

  private Animator animator;

  // Start is called before the first frame update
  void Start()
  {
    animator = GetComponent<Animator>();
  }

  void OnCollisionEnter(Collision col)
  {
    if (col.gameObject.layer == 9)
    {
      Rigidbody m_Rigidbody = col.gameObject.GetComponent<Rigidbody>();
      // The offset is not normalised, so force grows with distance: an offset of (0, 0, 2) at
      // strength 15 gives (0, 0, 30).
      m_Rigidbody.AddForce((col.gameObject.transform.position - this.transform.position) * strength);
      animator.SetBool("LightUp", true);
    }
  }
}
