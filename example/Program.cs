using System;
using UnityEngine;

// Does the engine's part for a few jobs: makes the objects, starts the tweens, pumps the frames at
// 50 frames a second for one second with a physics step after each, and prints the values reached.
var material = new Material { color = new Color(1, 0, 0, 1) };
material.TweenColor(new Color(0, 0, 1, 1));
material.TweenFloat("_Glossiness", 0.8f);

var body = new GameObject().AddComponent<Rigidbody>();
body.transform.rotation = Quaternion.LookRotation(new Vector3(1, 0, 0), new Vector3(0, 1, 0));
body.TweenLocalPosByZ(2f);

var box = new GameObject().transform;
box.localScale = new Vector3(2, 3, 4);
box.TweenStretchTo(6f, StretchTween.Axis.XZ);

Time.deltaTime = 0.02f;
for (var frame = 0; frame < 50; frame++)
{
    LeanTween.update();
    Physics.Simulate(Time.deltaTime);
}

Console.WriteLine($"material colour {material.color}, _Glossiness {material.GetFloat("_Glossiness"):0.##}");
Console.WriteLine($"body moved 2 forward while facing +X: {body.position}");
Console.WriteLine($"box (2, 3, 4) stretched to X = 6 on XZ: {box.localScale}");
Console.WriteLine($"InOut(Ease.Back) is {EaseType.InOut(Ease.Back)}");
