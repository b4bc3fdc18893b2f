/*
 * Spawns a copy of lightObject at the spawner's position whenever a layer-9 object collides.
 */
using UnityEngine;

public class LightUpBumper : MonoBehaviour
{
  public GameObject lightObject;
  public GameObject spawner;

  void OnCollisionEnter(Collision col)
  {
    if (col.gameObject.layer == 9)
    {
      Instantiate(lightObject, spawner.transform.position, Quaternion.identity);

    }
  }
}
