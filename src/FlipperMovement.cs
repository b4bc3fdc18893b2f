using UnityEngine;

public class FlipperMovement : MonoBehaviour
{
  public float restPosition;
  public float pressedPosition = 45f;
  public float hitStrength = 10000f;
  public float flipperDamper = 150f;
  public string inputName;

  private HingeJoint hinge;

  // Start is called before the first frame update
  void Start()
  {
    // store the hinge component
    hinge = GetComponent<HingeJoint>();

    // enables the joint's spring (physics-based).
    hinge.useSpring = true;
  }

  // Update is called once per frame
  void Update()
  {
    // create a new spring
    JointSpring spring = new JointSpring();

    // The spring is rebuilt every frame, so Inspector changes to strength or damping take effect
    // while playing.
    spring.spring = hitStrength;
    spring.damper = flipperDamper;

    if (Input.GetAxis(inputName) == 1)
    {
      // Angles are in degrees about the hinge axis, for example rest 0 and pressed 45.
      spring.targetPosition = pressedPosition;
    }
    else
    {
      spring.targetPosition = restPosition;
    }

    // update the hinge spring with the new spring instructions
    hinge.spring = spring;
    // Limits are set on the joint itself; this only switches them on.
    hinge.useLimits = true;
  }
}
