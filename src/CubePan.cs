/*
 * Moves the object this script sits on, in world space, by three inputs that share the static
 * movimento value: a timed glide toward alvo, arrow-key pans along the main camera's right and up
 * axes, and, when pan.cc equals "1", left-mouse drag pans that are then clamped to a box. Every
 * pan step scales with MouseOrbitPanV2.distance, so a farther camera pans farther. Arrow keys are
 * ignored while either Shift is held, which leaves Shift+arrow to MouseOrbitPanV2.
 */
using System;
using UnityEngine;

[Serializable]
public class CubePan : MonoBehaviour
{
    /// <summary>
    /// While this is at least 1, LateUpdate glides toward alvo and adds the elapsed seconds to it.
    /// Any pan resets it to 0, which ends the glide.
    /// </summary>
    [NonSerialized]
    public static float movimento;

    [NonSerialized]
    public static GameObject alvo;

    /// <summary>
    /// Pan step per frame for each unit of camera distance. Main rescales it once by 30 times the
    /// frame time.
    /// </summary>
    public float velomovi;

    public CubePan()
    {
    }

    public void LateUpdate()
    {
        // Starting at 1, the glide runs about two seconds of game time before the value passes 3
        // and is reset to 0. Lerp with 4 times the frame time covers about 6.7% of the remaining
        // gap per frame at 60 fps, so the motion slows near alvo.
        if (movimento >= 1)
        {
            base.transform.position = Vector3.Lerp(base.transform.position, alvo.transform.position, Time.deltaTime * 4f);
            movimento += 1f * Time.deltaTime;
            if (movimento >= 3f)
            {
                movimento = 0f;
            }
        }
        if (!Input.GetKey(KeyCode.RightShift) && !Input.GetKey(KeyCode.LeftShift))
        {
            if (Input.GetKey("left"))
            {
                movimento = 0f;
                // Translating relative to the camera transform moves along the camera's own right
                // axis. For example, velomovi 0.1 at distance 10 gives 1 unit per frame.
                base.transform.Translate(new Vector3(1f, 0f, 0f) * (0f - velomovi) * MouseOrbitPanV2.distance, Camera.main.transform);
            }
            if (Input.GetKey("right"))
            {
                movimento = 0f;
                base.transform.Translate(new Vector3(1f, 0f, 0f) * velomovi * MouseOrbitPanV2.distance, Camera.main.transform);
            }
            if (Input.GetKey("down"))
            {
                movimento = 0f;
                base.transform.Translate(new Vector3(0f, 1f, 0f) * (0f - velomovi) * MouseOrbitPanV2.distance, Camera.main.transform);
            }
            if (Input.GetKey("up"))
            {
                movimento = 0f;
                base.transform.Translate(new Vector3(0f, 1f, 0f) * velomovi * MouseOrbitPanV2.distance, Camera.main.transform);
            }
        }
        if (pan.cc == "1")
        {
            // A press in the rightmost 30 pixels of the screen does not start a drag.
            if ((double)Input.mousePosition.x < (double)Screen.width - 30.0 && Input.GetMouseButton(0))
            {
                movimento = 0f;
                float panX = 0f;
                float panSpeedX = 0.05f * MouseOrbitPanV2.distance;
                // The negation makes the object move against the mouse: Mouse X of 2 at distance
                // 10 gives panX = 2 * -0.5 = -1, one unit toward the camera's left.
                panX += Input.GetAxis("Mouse X") * (0f - panSpeedX);
                if (Input.GetAxis("Mouse X") < 0f)
                {
                    base.transform.Translate(new Vector3(1f, 0f, 0f) * panX, Camera.main.transform);
                }
                if (Input.GetAxis("Mouse X") > 0f)
                {
                    base.transform.Translate(new Vector3(1f, 0f, 0f) * panX, Camera.main.transform);
                }
                panX = 0f;
                float panY = 0f;
                float panSpeedY = 0.05f * MouseOrbitPanV2.distance;
                panY += Input.GetAxis("Mouse Y") * (0f - panSpeedY);
                if (Input.GetAxis("Mouse Y") > 0f)
                {
                    base.transform.Translate(new Vector3(0f, 1f, 0f) * panY, Camera.main.transform);
                }
                if (Input.GetAxis("Mouse Y") < 0f)
                {
                    base.transform.Translate(new Vector3(0f, 1f, 0f) * panY, Camera.main.transform);
                }
                // These clamps keep y within -5 to 4 and x within -6 to 5 in world space. They run
                // only during a mouse drag, so arrow-key pans and the glide are not held to this
                // box.
                if (base.transform.position.y > 4f)
                {
                    int limit = 4;
                    Vector3 position = base.transform.position;
                    position.y = limit;
                    base.transform.position = position;
                }
                if (base.transform.position.y < -5f)
                {
                    int limit = -5;
                    Vector3 position2 = base.transform.position;
                    position2.y = limit;
                    base.transform.position = position2;
                }
                if (base.transform.position.x > 5f)
                {
                    int limit = 5;
                    Vector3 position3 = base.transform.position;
                    position3.x = limit;
                    base.transform.position = position3;
                }
                if (base.transform.position.x < -6f)
                {
                    int limit = -6;
                    Vector3 position4 = base.transform.position;
                    position4.x = limit;
                    base.transform.position = position4;
                }
                panY = 0f;
            }
        }
    }

    public void Main()
    {
        legendav2.legenda2 = "clique para mover";
        // This scales by the length of the frame in which Main runs, so the resulting step depends
        // on that frame.
        velomovi = velomovi * 30f * Time.deltaTime;
    }
}
