/*
 * Orbits this object around target at the shared static distance, keeping the yaw x and pitch y as
 * statics; CubePan reads distance to scale its pans. Each LateUpdate first applies scroll zoom and
 * clamps distance, then places the object on a sphere around target, facing it. Only after that
 * does it read the -/= and Shift+arrow keys, so their changes show up on the next frame.
 * Mouse-drag orbiting happens only when pan.cc equals "0".
 */
using System;
using UnityEngine;

[Serializable]
public class MouseOrbitPanV2 : MonoBehaviour
{
    public Transform target;

    public float xSpeed = 250f;

    public float ySpeed = 120f;

    public int yMinLimit = -20;

    public int yMaxLimit = 80;

    public float distanceMin = 0.5f;

    public int distanceMax = 15;

    [NonSerialized]
    public static float distance = 10f;

    [NonSerialized]
    public static float x;

    [NonSerialized]
    public static float y;

    [NonSerialized]
    public static string posicao = "frente";

    public void Start()
    {
        // Seeding yaw and pitch from the current rotation keeps the first LateUpdate from snapping
        // the view. Freezing rigidbody rotation keeps physics from turning the object.
        if (pan.cc == "0")
        {
            Vector3 eulerAngles = base.transform.eulerAngles;
            x = eulerAngles.y;
            y = eulerAngles.x;
            if ((bool)GetComponent<Rigidbody>())
            {
                GetComponent<Rigidbody>().freezeRotation = true;
            }
        }
    }

    public void LateUpdate()
    {
        // Zoom is proportional to distance: scroll 0.1, a 0.02 s frame and distance 10 give 10 -
        // 0.1*100*10*0.02 = 8, which is then clamped to 0.5..15. This clamp also bounds the -/=
        // changes from the previous frame before they are used.
        distance = Mathf.Clamp(distance - Input.GetAxis("Mouse ScrollWheel") * 100f * distance * Time.deltaTime, distanceMin, (float)distanceMax);
        x += distance * 0f;
        Quaternion rotation = Quaternion.Euler(y, x, 0f);
        if ((bool)target)
        {
            // Rotating (0,0,-distance) puts the object distance units behind target along its view
            // direction, so it looks at target.
            Vector3 position = rotation * new Vector3(0f, 0f, 0f - distance) + target.position;
            if (pan.cc == "0" && Input.GetMouseButton(0))
            {
                // Yaw speed grows with distance while pitch speed does not, and pitch is clamped
                // to yMinLimit..yMaxLimit.
                x += Input.GetAxis("Mouse X") * xSpeed * distance * 0.02f;
                y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
                y = ClampAngle(y, yMinLimit, yMaxLimit);
                rotation = Quaternion.Euler(y, x, 0f);
                position = rotation * new Vector3(0f, 0f, 0f - distance) + target.position;
            }
            base.transform.rotation = rotation;
            base.transform.position = position;
        }
        if (Input.GetKey("-"))
        {
            distance += 0.5f * distance * Time.deltaTime;
        }
        if (Input.GetKey("="))
        {
            distance -= 0.5f * distance * Time.deltaTime;
        }
        // Holding both Shift keys applies each step twice, 2 degrees per frame. Pitch changes made
        // here skip ClampAngle, so only a later drag brings y back into range.
        if (Input.GetKey("left") && Input.GetKey(KeyCode.RightShift))
        {
            x += 1f;
        }
        if (Input.GetKey("left") && Input.GetKey(KeyCode.LeftShift))
        {
            x += 1f;
        }
        if (Input.GetKey("right") && Input.GetKey(KeyCode.RightShift))
        {
            x -= 1f;
        }
        if (Input.GetKey("right") && Input.GetKey(KeyCode.LeftShift))
        {
            x -= 1f;
        }
        if (Input.GetKey("up") && Input.GetKey(KeyCode.RightShift))
        {
            y += 1f;
        }
        if (Input.GetKey("up") && Input.GetKey(KeyCode.LeftShift))
        {
            y += 1f;
        }
        if (Input.GetKey("down") && Input.GetKey(KeyCode.RightShift))
        {
            y -= 1f;
        }
        if (Input.GetKey("down") && Input.GetKey(KeyCode.LeftShift))
        {
            y -= 1f;
        }
    }

    /// <summary>
    /// Wraps by one turn at most, then clamps. With limits -20..80, -370 becomes -10 and stays -10,
    /// and 400 becomes 40.
    /// </summary>
    public static float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360f)
        {
            angle += 360f;
        }
        if (angle > 360f)
        {
            angle -= 360f;
        }
        return Mathf.Clamp(angle, min, max);
    }

    public void Main()
    {
    }
}
