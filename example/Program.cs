// Does the engine's part for MouseOrbit: builds the scene, calls Start(), then LateUpdate() once a frame
// for each line of standard input: press X Y, drag DX DY, release DX DY or idle.
using System;
using System.Globalization;
using UnityEngine;

var orbit = new MouseOrbit { target = new Transform { position = new Vector3(0, 1, 0) }, xSpeed = 25, ySpeed = 250 };
orbit.transform.rotation = Quaternion.Euler(20, 0, 0);
orbit.Start();
Print("start");
Time.deltaTime = 0.1f;
string line;
while ((line = Console.ReadLine()) != null) {
    string[] words = (line + " 0 0").Split(' ', StringSplitOptions.RemoveEmptyEntries);
    float a = float.Parse(words[1], CultureInfo.InvariantCulture), b = float.Parse(words[2], CultureInfo.InvariantCulture);
    Input.buttonDown = words[0] == "press";
    Input.buttonHeld = words[0] is "press" or "drag";
    Input.buttonUp = words[0] == "release";
    if (Input.buttonDown) {
        Input.mousePosition = new Vector3(a, b, 0);
        a = b = 0;
    }
    Input.mouseX = a;
    Input.mouseY = b;
    orbit.LateUpdate();
    Print(line);
}

void Print(string frame) {
    Vector3 angles = orbit.transform.eulerAngles, p = orbit.transform.position;
    Console.WriteLine($"{frame,-14} angles x {angles.x,6:F1} y {angles.y,6:F1}   position {p.x,6:F2} {p.y,6:F2} {p.z,6:F2}");
}
