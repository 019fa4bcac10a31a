/*
 * Drives an orbiting camera around a target from touch gestures and the mouse wheel. Gesture
 * handlers only set velocities (orbitSpeed, zoomSpeed) or pick objects by raycast, and Update
 * turns those velocities into accumulated angles and distance, then damps them each frame. Angles
 * and distance live in static fields, so every instance shares one camera state. Picked objects
 * are tracked in alvo and alvo2, and LateUpdate sends "voltacor" to alvo2 when the two differ.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class OrbitCam : MonoBehaviour
{
	/// <summary>
	/// Camera offset along the rotated local z axis; Update keeps it between -15 and -0.3, so it
	/// always sits in front of the target.
	/// </summary>
	[NonSerialized]
	public static float dist = -5f;

	public Vector3 center;

	private Vector2 orbitSpeed;

	public float ox;

	public float oy;

	private float rotateSpeed;

	private float zoomSpeed;

	public float orbitSpeedModifier = 1f;

	public float zoomSpeedModifier = 5f;

	public float rotateSpeedModifier = 1f;

	public Transform target;

	/// <summary>
	/// Accumulated yaw in degrees, changed by drag velocity and by the auto-rotate steps in Update.
	/// </summary>
	[NonSerialized]
	public static float x;

	[NonSerialized]
	public static float y;

	public int touched;

	public Transform dragObj1;

	public GameObject alvo;

	public GameObject alvo2;

	public GameObject alvo3;

	[NonSerialized]
	public static Vector2 posicao;

	public Material matselect2;

	[NonSerialized]
	public static Material matselect;

	public Material matrollover;

	public int pinch;

	public GameObject musculo;

	public Material redxray;

	public OrbitCam()
	{
		this.center = Vector3.zero;
		this.orbitSpeedModifier = 1f;
		this.zoomSpeedModifier = 5f;
		this.rotateSpeedModifier = 1f;
	}

	public virtual void OnEnable()
	{
		// Subscriptions are removed in OnDisable; delegates built from the same method and
		// instance compare equal, so the -= calls there detach these.
		IT_Gesture.onDraggingE += new IT_Gesture.DraggingHandler(this.OnDragging);
		IT_Gesture.onPinchE += new IT_Gesture.PinchHandler(this.OnPinch);
		IT_Gesture.onMFDraggingE += new IT_Gesture.MFDraggingHandler(this.OnMFDragging);
		IT_Gesture.onMultiTapE += new IT_Gesture.MultiTapHandler(this.OnMultiTap);
		IT_Gesture.onLongTapE += new IT_Gesture.LongTapHandler(this.OnLongTap);
	}

	public virtual void OnDisable()
	{
		IT_Gesture.onDraggingE -= new IT_Gesture.DraggingHandler(this.OnDragging);
		IT_Gesture.onPinchE -= new IT_Gesture.PinchHandler(this.OnPinch);
		IT_Gesture.onMFDraggingE -= new IT_Gesture.MFDraggingHandler(this.OnMFDragging);
		IT_Gesture.onMultiTapE -= new IT_Gesture.MultiTapHandler(this.OnMultiTap);
		IT_Gesture.onLongTapE -= new IT_Gesture.LongTapHandler(this.OnLongTap);
	}

	public virtual void Update()
	{
		this.alvo2 = this.alvo;
		// A wheel notch of 0.1 with modifier 5 adds 250 to zoomSpeed; at a 0.02 s frame that moves
		// dist by 250 × 0.02 × 0.01 = 0.05 before damping.
		OrbitCam.dist += Time.deltaTime * this.zoomSpeed * 0.01f;
		OrbitCam.dist = Mathf.Clamp(OrbitCam.dist, -15f, -0.3f);
		Quaternion quaternion = Quaternion.Euler(this.orbitSpeed.y, this.orbitSpeed.x, 0f);
		Vector3 position = quaternion * new Vector3(0f, 0f, OrbitCam.dist) + this.target.position;
		base.transform.position = this.center;
		// Vertical drag is inverted and scaled by 0.8 before it reaches pitch.
		OrbitCam.x = OrbitCam.x + this.orbitSpeed.x;
		OrbitCam.y = OrbitCam.y - this.orbitSpeed.y * 0.8f;
		quaternion = Quaternion.Euler(OrbitCam.y, OrbitCam.x, 0f);
		position = quaternion * new Vector3(0f, 0f, OrbitCam.dist) + this.target.position;
		base.transform.rotation = quaternion;
		base.transform.position = position;
		Vector2 vector = this.orbitSpeed;
		// Frame-rate scaled damping: at 0.02 s the factor is 0.82, so a flick fades over a few
		// dozen frames.
		vector *= 1f - Time.deltaTime * 9f;
		this.orbitSpeed = vector;
		float num = this.rotateSpeed;
		num *= 1f - Time.deltaTime * 10f;
		this.rotateSpeed = num;
		float num2 = this.zoomSpeed;
		num2 = this.zoomSpeed + Input.GetAxis("Mouse ScrollWheel") * 500f * this.zoomSpeedModifier;
		this.zoomSpeed = num2;
		float num3 = this.zoomSpeed;
		num3 *= 1f - Time.deltaTime * 8f;
		this.zoomSpeed = num3;
		// Auto-rotation turns yaw by 8 or 60 degrees per second depending on the shared rotate
		// state.
		if (1 == botaoRotate.rotate)
		{
			OrbitCam.x -= 8f * Time.deltaTime;
		}
		if (2 == botaoRotate.rotate)
		{
			OrbitCam.x -= 60f * Time.deltaTime;
		}
	}

	public virtual void OnDragging(DragInfo dragInfo)
	{
		// Drags inside a right-edge strip 40 × dsm pixels wide never orbit the camera.
		if (1 == botaoRemoveTudo.R1f && !(dragInfo.pos.x >= (float)Screen.width - 40f * onScreenControl.dsm))
		{
			this.orbitSpeed = dragInfo.delta * this.orbitSpeedModifier;
		}
		if (0 == botaoRemoveTudo.R1f)
		{
			// The pick point is offset from the finger (left 10 px, up 70 × dsm) so the object
			// under test is not hidden by the touch.
			OrbitCam.posicao.x = dragInfo.pos.x - 10f;
			OrbitCam.posicao.y = dragInfo.pos.y + 70f * onScreenControl.dsm;
			Ray ray = Camera.main.ScreenPointToRay(OrbitCam.posicao);
			RaycastHit raycastHit = default(RaycastHit);
			if (Physics.Raycast(ray, out raycastHit, 100f))
			{
				if (raycastHit.collider.transform != null)
				{
					this.alvo = raycastHit.collider.gameObject;
					legendav2.legenda2 = this.alvo.gameObject.GetComponent<legendav4>().text;
					// Objects tagged "select" or "pele2" keep their own material instead of the
					// rollover one.
					if (this.alvo.tag != "select" && this.alvo.tag != "pele2")
					{
						this.alvo.GetComponent<Renderer>().material = this.matrollover;
					}
				}
			}
			else
			{
				this.alvo.SendMessage("voltacor", 0);
				this.alvo2.SendMessage("voltacor", 0);
				legendav2.legenda2 = string.Empty;
			}
		}
		this.touched = 1;
	}

	public virtual void OnMFDragging(DragInfo dragInfo)
	{
		this.orbitSpeed = dragInfo.delta * this.orbitSpeedModifier;
	}

	public virtual void OnPinch(PinchInfo pinfo)
	{
		this.zoomSpeed -= pinfo.magnitude * this.zoomSpeedModifier;
	}

	public virtual void OnMultiTap(Tap tap)
	{
		if (0 == onScreenControl.btnpressed)
		{
			Ray ray = Camera.main.ScreenPointToRay((Vector3)tap.pos);
			RaycastHit raycastHit = default(RaycastHit);
			if (Physics.Raycast(ray, out raycastHit, 30f))
			{
				// A single tap sends "gizmo" to the hit object; a double tap hands the object to
				// CubePan and sets its movimento to 1.
				if (raycastHit.collider.transform != null && 1 == tap.count)
				{
					this.alvo2 = raycastHit.collider.gameObject;
					this.alvo2.SendMessage("gizmo", 0);
					MonoBehaviour.print((object)"teste ok");
				}
				if (raycastHit.collider.transform != null && 2 == tap.count)
				{
					CubePan.alvo = raycastHit.collider.gameObject;
					CubePan.movimento = 1;
				}
			}
		}
		this.touched = 1;
	}

	public virtual void OnLongTap(Tap tap)
	{
		if (0 == onScreenControl.btnpressed)
		{
			Ray ray = Camera.main.ScreenPointToRay((Vector3)tap.pos);
			RaycastHit raycastHit = default(RaycastHit);
			if (Physics.Raycast(ray, out raycastHit, 30f) && raycastHit.collider.transform != null)
			{
				this.alvo3 = raycastHit.collider.gameObject;
				this.alvo3.SendMessage("tagtag", 0);
				this.alvo3.SendMessage("gizmo", 0);
			}
		}
		this.touched = 1;
	}

	public virtual void LateUpdate()
	{
		// Update copies alvo into alvo2 at its start, so they differ here only if a handler
		// changed one of them after that copy in the same frame.
		if (this.alvo != this.alvo2)
		{
			this.alvo2.SendMessage("voltacor", 0);
		}
	}

	public virtual void Main()
	{
		OrbitCam.matselect = this.matselect2;
		pan.cc = "0";
	}
}
