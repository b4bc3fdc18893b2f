// Plays the engine's part: builds one table on the stand-in, then runs a frame for each line of input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Make creates an object, which the GameObject constructor adds to GameObject.scene, and places it
// at height y with x and z at zero.
GameObject Make(string name, float y)
{
  GameObject go = new GameObject(name);
  go.transform.position = new Vector3(0, y, 0);
  return go;
}

// The prefabs are templates outside the scene.
GameObject ball = new GameObject("ball") { tag = "Player", layer = 9 };
ball.AddComponent<Rigidbody>();
GameObject flash = new GameObject("flash");
flash.AddComponent<Light>().intensity = 5;
flash.AddComponent<Flash_behaviour>();
// Clearing the scene after ball and flash are built removes both from GameObject.scene. They then
// get no frame messages and are not printed, so they act only as templates for Instantiate; every
// object made after this line stays in the scene.
GameObject.scene.Clear();

Make("spawner", 10).AddComponent<BallSpawner>().ball = ball;
Make("shooter", 2).AddComponent<BallShooter>().bullet = ball;
GameObject cam = Make("camera", 0);
cam.AddComponent<CameraFollow>();
GameObject[] flippers = { Make("Left", -5), Make("Right", -5) };
foreach (GameObject flipper in flippers)
{
  flipper.AddComponent<HingeJoint>();
  // inputName is the object's own name, so typing Left or Right sets that flipper's axis to 1 for
  // the frame.
  flipper.AddComponent<FlipperMovement>().inputName = flipper.name;
  flipper.AddComponent<Animator>();
  flipper.AddComponent<FlipperController>().inputName = flipper.name;
}
GameObject radial = Make("radial", 5);
Animator radialAnimator = radial.AddComponent<Animator>();
radial.AddComponent<RepelRadial>();
LightUpBumper lightUp = radial.AddComponent<LightUpBumper>();
lightUp.lightObject = flash;
lightUp.spawner = radial;
GameObject normal = Make("normal", 3);
normal.AddComponent<RepelNormal>();

HashSet<GameObject> started = new();
string line;
for (int frame = 1; (line = Console.ReadLine()) != null; frame++)
{
  string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
  Input.keysDown = new HashSet<string>(words);
  // Each word is both a key pressed and an axis at 1. Distinct keeps ToDictionary from throwing on
  // a repeated word such as "space space".
  Input.axes = words.Distinct().ToDictionary(w => w, w => 1f);
  // The light state set in the frame before exits now.
  if (radialAnimator.GetBool("LightUp"))
  {
    // Because this runs before the frame's messages, a LightUp set by a hit still shows in that
    // frame's output and is cleared at the start of the next frame.
    new LightOff().OnStateExit(radialAnimator, new AnimatorStateInfo(), 0);
  }
  // This snapshot means objects created during the frame, such as spawned balls, get their first
  // messages only in the next frame.
  GameObject[] objects = GameObject.scene.ToArray();
  foreach (string message in new[] { "Start", "Update", "FixedUpdate" })
  {
    // The || short-circuits, so started.Add runs only in the Start pass, and each object gets
    // Start once. Start goes to all new objects before any Update, and Update goes to all before
    // any FixedUpdate.
    foreach (GameObject go in objects.Where(go => message != "Start" || started.Add(go)))
    {
      go.SendMessage(message);
    }
  }
  // The balls are collected after the messages, so ones spawned this frame are included. The word
  // "hit" collides each ball with the radial bumper and then the normal one.
  GameObject[] balls = GameObject.FindGameObjectsWithTag("Player");
  foreach (GameObject b in words.Contains("hit") ? balls : new GameObject[0])
  {
    radial.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
    normal.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
  }

  // OfType<float> drops the nulls from objects without a Light, so only real intensities are
  // printed.
  Console.WriteLine($"frame {frame}: camera y {cam.transform.position.y:0.##}; "
    + string.Join(", ", flippers.Select(f => $"{f.name} {f.GetComponent<HingeJoint>().spring.targetPosition} {f.GetComponent<Animator>().GetBool("FlipActive")}"))
    + $"; LightUp {radialAnimator.GetBool("LightUp")}; lights "
    + string.Join(" ", GameObject.scene.Select(g => g.GetComponent<Light>()?.intensity).OfType<float>().Select(i => $"{i:0.###}")));
  Console.WriteLine("  balls: " + string.Join(" ", balls.Select(b => $"{b.transform.position} v{b.GetComponent<Rigidbody>().velocity}")));
}
