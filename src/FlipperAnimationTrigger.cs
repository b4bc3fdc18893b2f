using UnityEngine;

/// <summary>
/// Has no behaviour; it can be attached without effect.
/// </summary>
public class FlipperAnimationTrigger : MonoBehaviour
{
  // Start is called before the first frame update
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {

  }
}
