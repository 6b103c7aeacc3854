/*
 * Orbits the camera around a target while the left mouse button is held, then lets it coast to a
 * stop after release. initOrient copies the transform's current Euler angles into x and y.
 * LateUpdate changes x and y from mouse movement, and Reorient turns them into the rotation and a
 * position distance units from the target.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Mouse Orbit and reset")]
public class MouseOrbit : MonoBehaviour {
    public Transform target;
    public float distance = 10f;
    public float xSpeed = 0.001f;
    public float ySpeed = 0.001f;
    public float resetTime = 1f;
    private float startX = 0f;
    private float startY = 0f;
    private float x = 0f;
    private float y = 0f;
    private float endX = 0f;
    private float endY = 0f;
    private Quaternion rotation;
    private bool resetting = false;
    private float resetTimer = 0f;
    private float prevXDelta = 0f;
    private float prevYDelta = 0f;
    private Vector2 prevPos = Vector2.zero;
    private Vector2 deltaPos;
    private float speedStop = 0.1f;

    public void Start() {
        initOrient(true);
    }

    /// <summary>
    /// Only when reor is true and a target is set does the camera move at once; Start passes true.
    /// </summary>
    public void initOrient(bool reor)
    {
        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        startX = x;
        y = angles.x;
        startY = y;
        if(reor && target){
            Reorient();
        }
    }

    public void LateUpdate () {
        if (target) {
            if (resetting == false && Input.GetMouseButtonUp(0)) {
                resetting = true;
                endX = x;
                endY = y;
                // The ease target is the current angle plus this frame's delta and the last drag
                // delta, so the view coasts on in the drag direction; with prevXDelta 2 and no new
                // motion, x eases 2 degrees further.
                startX = x + ((Input.GetAxis("Mouse X") * xSpeed * distance * 0.02f) + prevXDelta);
                startY = y - ((Input.GetAxis("Mouse Y") * ySpeed * 0.02f) + prevYDelta);
                resetTimer = 0;
                prevPos = Vector2.zero;
            }

            // A new press re-reads the current angles without moving the camera and cancels any
            // coast.
            if(Input.GetMouseButtonDown(0)) {
                initOrient(false);
                resetting = false;
                prevPos = Input.mousePosition;
            }
            else if(Input.GetMouseButton(0)) {
                if(prevPos != Vector2.zero) {
                    // The horizontal delta is scaled by distance but the vertical one is not; axis
                    // 5 with xSpeed 0.001 and distance 10 gives 0.001 degrees.
                    prevXDelta = Input.GetAxis("Mouse X") * xSpeed * distance * 0.02f;
                    prevYDelta = Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
                    Reorient();
                    x = x + prevXDelta;
                    y = y - prevYDelta;
                    Reorient();
                }
            }
            else if(resetting) {
                resetTimer += Time.deltaTime;
                // Eases a fixed tenth of the remaining angle each frame, so the speed depends on
                // frame rate, not on resetTime.
                x = Mathf.LerpAngle(x, startX, speedStop);
                y = Mathf.LerpAngle(y, startY, speedStop);
                Reorient();
                // Easing ends after resetTime seconds even if the target angle is not yet reached.
                if(resetTimer >= resetTime) {
                    resetting = false;
                }
            }
        }
    }

    public void Reorient()
    {
        rotation = Quaternion.Euler(y, x, 0);
        transform.rotation = rotation;
        // Rotating (0, 0, -distance) places the camera behind the target along its view direction,
        // so it keeps facing the target.
        transform.position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;
    }
}
