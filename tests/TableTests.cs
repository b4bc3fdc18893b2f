using UnityEngine;
using Xunit;

// One class, since Input and the scene are shared by every script.
public class TableTests
{
  public TableTests()
  {
    GameObject.scene.Clear();
    Input.keysDown.Clear();
    Input.axes.Clear();
  }

  static GameObject Make(string name, float y = 0)
  {
    GameObject go = new GameObject(name);
    go.transform.position = new Vector3(0, y, 0);
    return go;
  }

  // With its mass, one push gives a velocity equal to the force.
  static GameObject Ball(float y = 0)
  {
    GameObject ball = Make("ball", y);
    ball.tag = "Player";
    ball.layer = 9;
    // In AddForce, 0.02 / 0.02 gives a factor of 1.
    ball.AddComponent<Rigidbody>().mass = 0.02f;
    return ball;
  }

  static GameObject Prefab(GameObject go)
  {
    // Once removed, the template is not found by FindGameObjectsWithTag and not counted in scene
    // assertions, so those see only the clones.
    GameObject.scene.Remove(go);
    return go;
  }

  static void Frame(GameObject go, string key)
  {
    // This replaces the key set, so exactly one key is down, while the axes are left as they were.
    Input.keysDown = new() { key };
    go.SendMessage("Update");
  }

  static void Hit(GameObject bumper, GameObject ball) => bumper.SendMessage("OnCollisionEnter", new Collision { gameObject = ball });

  [Fact]
  public void SpawnerAddsABallEachSpaceAndDeleteRemovesThemAll()
  {
    GameObject spawner = Make("spawner", 4);
    spawner.AddComponent<BallSpawner>().ball = Prefab(Ball());
    Frame(spawner, "space");
    Frame(spawner, "space");
    GameObject[] balls = GameObject.FindGameObjectsWithTag("Player");
    Assert.Equal(2, balls.Length);
    Assert.All(balls, b => Assert.Equal(new Vector3(0, 4, 0), b.transform.position));
    Frame(spawner, "delete");
    Frame(spawner, "delete");
    // After two deletes, only the spawner is left in the scene.
    Assert.Equal(new[] { spawner }, GameObject.scene);
  }

  [Fact]
  public void ShooterSetsGravityAndPushesABulletAlongMinusZ()
  {
    GameObject shooter = Make("shooter");
    shooter.AddComponent<BallShooter>().bullet = Prefab(Ball());
    shooter.SendMessage("Start");
    Assert.Equal(new Vector3(0, -9.8f, 0), Physics.gravity);
    Frame(shooter, "space");
    // With the ball's factor of 1, this velocity equals the force the shooter applied.
    Assert.Equal(new Vector3(0, 0, -100), Assert.Single(GameObject.FindGameObjectsWithTag("Player")).GetComponent<Rigidbody>().velocity);
  }

  [Fact]
  public void CameraMovesPartWayToTheMeanBallHeightAndStaysWithNone()
  {
    GameObject cam = Make("camera");
    cam.AddComponent<CameraFollow>();
    cam.SendMessage("FixedUpdate");
    Assert.Equal(0, cam.transform.position.y);
    Ball(0);
    Ball(10);
    cam.SendMessage("FixedUpdate");
    // The first FixedUpdate had no balls and left y at 0. The mean height is (0 + 10) / 2 = 5, and
    // 1.5 is 0.3 of that gap.
    Assert.Equal(1.5f, cam.transform.position.y, 4);
  }

  [Fact]
  public void FlashKeepsAFifthOfItsIntensity()
  {
    GameObject flash = Make("flash");
    flash.AddComponent<Light>().intensity = 5;
    flash.AddComponent<Flash_behaviour>();
    flash.SendMessage("Start");
    flash.SendMessage("FixedUpdate");
    // One FixedUpdate takes the intensity from 5 to 1.
    Assert.Equal(1, flash.GetComponent<Light>().intensity, 4);
  }

  [Fact]
  public void FlipperSpringAndFlagFollowAFullAxisOnly()
  {
    GameObject flipper = Make("flipper");
    HingeJoint hinge = flipper.AddComponent<HingeJoint>();
    Animator animator = flipper.AddComponent<Animator>();
    FlipperMovement movement = flipper.AddComponent<FlipperMovement>();
    movement.inputName = flipper.AddComponent<FlipperController>().inputName = "Left";
    flipper.SendMessage("Start");
    Input.axes["Left"] = 1;
    flipper.SendMessage("Update");
    Assert.Equal(new JointSpring { spring = 10000, damper = 150, targetPosition = 45 }, hinge.spring);
    Assert.True(hinge.useSpring && hinge.useLimits && animator.GetBool("FlipActive"));
    // At 0.5 the axis is not full, so the target goes back to 0 and the flag clears.
    Input.axes["Left"] = 0.5f;
    flipper.SendMessage("Update");
    Assert.Equal(0, hinge.spring.targetPosition);
    Assert.False(animator.GetBool("FlipActive"));
  }

  [Fact]
  public void NormalBumperPushesAlongItsForwardAxis()
  {
    GameObject bumper = Make("bumper");
    bumper.transform.forward = new Vector3(1, 0, 0);
    bumper.AddComponent<RepelNormal>();
    GameObject ball = Ball();
    Hit(bumper, ball);
    Assert.Equal(new Vector3(15, 0, 0), ball.GetComponent<Rigidbody>().velocity);
  }

  // As the table joins them: the push, the light (none for the wall) and the flag that LightOff clears.
  [Fact]
  public void RadialBumperPushesALayerNineBallAwayAndLightsUpOnce()
  {
    GameObject bumper = Make("bumper");
    Animator animator = bumper.AddComponent<Animator>();
    bumper.AddComponent<RepelRadial>();
    LightUpBumper lightUp = bumper.AddComponent<LightUpBumper>();
    lightUp.lightObject = Prefab(Make("light"));
    lightUp.spawner = Make("spawner", 7);
    bumper.SendMessage("Start");
    // The wall is Untagged and on layer 0, so the later single-light check shows that it made no
    // light.
    Hit(bumper, Make("wall"));
    GameObject ball = Ball(0.5f);
    Hit(bumper, ball);
    // The ball sits 0.5 above the bumper, and 7.5 is 15 × 0.5 along that offset.
    Assert.Equal(new Vector3(0, 7.5f, 0), ball.GetComponent<Rigidbody>().velocity);
    // The light clone is placed at the spawner's height of 7, not at the bumper's height of 0.
    Assert.Equal(7, Assert.Single(GameObject.scene, g => g.name == "light").transform.position.y);
    Assert.True(animator.GetBool("LightUp"));
    new LightOff().OnStateExit(animator, new AnimatorStateInfo(), 0);
    Assert.False(animator.GetBool("LightUp"));
  }
}
