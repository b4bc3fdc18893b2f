using UnityEngine;

public class Flash_behaviour : MonoBehaviour
{
  public float rate = 0.8f;

  private Light the_light;

  // Start is called before the first frame update
  void Start()
  {
    the_light = GetComponent<Light>();
  }

  // Update is called once per frame
  void FixedUpdate()
  {
    // Each physics step keeps 20% of the intensity, for example 5 goes to 1, then 0.2.
    the_light.intensity = Mathf.Lerp(the_light.intensity, 0, rate);
  }
}
