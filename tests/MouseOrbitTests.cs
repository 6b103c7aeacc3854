/*
 * Drives MouseOrbit through scripted frames of left-button input and checks the angles and
 * position its transform ends with. Started builds an orbit around a target at (1, 2, 3) from a 30
 * degree pitch and 45 degree yaw and calls Start; Frame then sets one frame of Input and Time,
 * calls LateUpdate and returns the new angles.
 */
using System;
using UnityEngine;
using Xunit;

// One class: these tests set Input's statics, and xunit runs classes in parallel.
public class MouseOrbitTests {
    static MouseOrbit Started() {
        var orbit = new MouseOrbit { target = new Transform { position = new Vector3(1, 2, 3) }, xSpeed = 25, ySpeed = 250 };
        orbit.transform.rotation = Quaternion.Euler(30, 45, 0);
        orbit.Start();
        return orbit;
    }

    static Vector3 Frame(MouseOrbit orbit, string input, float mouseX = 0, float mouseY = 0) {
        Input.buttonDown = input == "press";
        Input.buttonHeld = input is "press" or "drag";
        Input.buttonUp = input == "release";
        Input.mousePosition = new Vector3(400, 300, 0);
        Input.mouseX = mouseX;
        Input.mouseY = mouseY;
        Time.deltaTime = 0.1f;
        orbit.LateUpdate();
        return orbit.transform.eulerAngles;
    }

    [Fact]
    public void StartPlacesTheCameraDistanceBehindTheTarget() {
        Vector3 p = Started().transform.position;
        // Distance 10 at pitch 30 puts the camera 10 sin 30 = 5 above the target (y 7) and 10 cos
        // 30 sin 45 ≈ 6.124 back along both x and z.
        float d = 10 * MathF.Cos(MathF.PI / 6) * MathF.Sin(MathF.PI / 4);
        Assert.Equal(1 - d, p.x, 3);
        Assert.Equal(7, p.y, 3);
        Assert.Equal(3 - d, p.z, 3);
    }

    [Fact]
    public void DragTurnsYawAndPitchEachFrame() {
        MouseOrbit orbit = Started();
        Frame(orbit, "press");
        Frame(orbit, "drag", 2, 1);
        // Yaw: 2 * 25 * 10 * 0.02 = 10 a frame; pitch: -1 * 250 * 0.02 = -5 a frame.
        Vector3 angles = Frame(orbit, "drag", 2, 1), p = orbit.transform.position;
        Assert.Equal(65, angles.y, 3);
        Assert.Equal(20, angles.x, 3);
        // A squared distance of 100 means the camera stays 10 from the target while it turns.
        Assert.Equal(100, (p.x - 1) * (p.x - 1) + (p.y - 2) * (p.y - 2) + (p.z - 3) * (p.z - 3), 3);
    }

    [Fact]
    public void ReleaseGlidesOnInTheDragsDirectionThenStops() {
        MouseOrbit orbit = Started();
        Frame(orbit, "press");
        Frame(orbit, "drag", 2, 0);
        // The step starts at 1 and must shrink or stay each frame while staying positive, so the
        // glide slows without reversing.
        float last = Frame(orbit, "release").y, step = 1;
        Assert.True(last > 55);
        for (int frame = 1; frame < 10; frame++) {
            float yaw = Frame(orbit, "idle").y;
            Assert.InRange(yaw - last, 0.01f, step);
            step = yaw - last;
            last = yaw;
        }
        // After ten glide frames, yaw no longer changes.
        Assert.Equal(last, Frame(orbit, "idle").y, 3);
    }

    [Fact]
    public void DragWithoutPressPressDuringGlideAndNoTargetMoveNothing() {
        MouseOrbit orbit = Started();
        // A drag with no press keeps yaw at 45.
        Assert.Equal(45, Frame(orbit, "drag", 2, 1).y, 3);

        Frame(orbit, "press");
        Frame(orbit, "drag", 2, 0);
        Frame(orbit, "release");
        Frame(orbit, "idle");
        // Pressing during the glide halts it.
        float stopped = Frame(orbit, "press").y;
        Frame(orbit, "drag");
        Assert.Equal(stopped, Frame(orbit, "idle").y, 3);

        // With no target, a drag leaves the camera at the origin.
        var lone = new MouseOrbit { xSpeed = 25 };
        Frame(lone, "press");
        Frame(lone, "drag", 2, 1);
        Assert.Equal(new Vector3(0, 0, 0), lone.transform.position);
    }
}
