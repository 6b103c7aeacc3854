// Stand-in for the Unity engine, which no registry serves: only the types and members that src/ uses,
// with real math. The host (example/ or a test) sets Input and Time before each frame.
using System;

namespace UnityEngine;

public class AddComponentMenu : Attribute {
    public AddComponentMenu(string menuName) {}
}

public class MonoBehaviour {
    public Transform transform { get; } = new Transform();
}

public class GameObject {}

public struct Color {}

public class Transform {
    public Vector3 position;
    public Quaternion rotation = Quaternion.Euler(0, 0, 0);

    // The angles of rotation in degrees, each in [0, 360): the inverse of Quaternion.Euler.
    public Vector3 eulerAngles {
        get {
            Vector3 forward = rotation * new Vector3(0, 0, 1);
            Vector3 right = rotation * new Vector3(1, 0, 0);
            Vector3 up = rotation * new Vector3(0, 1, 0);
            return new Vector3(Degrees(MathF.Asin(Math.Clamp(-forward.y, -1, 1))),
                Degrees(MathF.Atan2(forward.x, forward.z)), Degrees(MathF.Atan2(right.y, up.y)));
        }
    }

    static float Degrees(float radians) => (radians * 180 / MathF.PI + 360) % 360;

    public static implicit operator bool(Transform t) => t is not null;
}

public record struct Vector2(float x, float y) {
    public static Vector2 zero => new Vector2(0, 0);
}

public record struct Vector3(float x, float y, float z) {
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
}

public record struct Quaternion(float x, float y, float z, float w) {
    // Angles in degrees; rotates about z first, then x, then y.
    public static Quaternion Euler(float x, float y, float z) {
        float h = MathF.PI / 360;
        float cx = MathF.Cos(x * h), sx = MathF.Sin(x * h), cy = MathF.Cos(y * h), sy = MathF.Sin(y * h);
        float cz = MathF.Cos(z * h), sz = MathF.Sin(z * h);
        return new Quaternion(cz * cy * sx + cx * sy * sz, cz * cx * sy - cy * sx * sz,
            cx * cy * sz - sx * sy * cz, cx * cy * cz + sx * sy * sz);
    }

    // v + w t + u x t, where u is the vector part of q and t = 2 u x v.
    public static Vector3 operator *(Quaternion q, Vector3 v) {
        float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
        return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz,
            v.z + q.w * tz + q.x * ty - q.y * tx);
    }
}

public static class Mathf {
    // a moved toward b by the fraction t of the shortest way round the circle.
    public static float LerpAngle(float a, float b, float t) {
        float delta = ((b - a) % 360 + 360) % 360;
        if (delta > 180) delta -= 360;
        return a + delta * t;
    }
}

// This frame's left mouse button and mouse, as the host sets them.
public static class Input {
    public static bool buttonDown, buttonHeld, buttonUp;
    public static float mouseX, mouseY;
    public static Vector3 mousePosition;

    public static bool GetMouseButtonDown(int button) => buttonDown;

    public static bool GetMouseButton(int button) => buttonHeld;

    public static bool GetMouseButtonUp(int button) => buttonUp;

    public static float GetAxis(string axisName) => axisName == "Mouse X" ? mouseX : mouseY;
}

public static class Time {
    public static float deltaTime;
}
