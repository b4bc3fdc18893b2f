using UnityEngine;

public class FlipperController : MonoBehaviour
{
  public string inputName;

  private Animator animator;

  // Start is called before the first frame update
  void Start()
  {
    // Cached once, so the Animator must already be on this object when Start runs.
    animator = GetComponent<Animator>();
  }

  // Update is called once per frame
  void Update()
  {
    // Only a full axis value of exactly 1 counts as pressed; partial values leave the flip off.
    if (Input.GetAxis(inputName) == 1)
    {
      animator.SetBool("FlipActive", true);
    }
    else
    {
      animator.SetBool("FlipActive", false);
    }


  }
}
