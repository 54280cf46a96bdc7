using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The on-screen steering wheel. Dragging turns it about z by the pointer's angle around its
/// position, up to maximumAngle either way; axis is that angle over maximumAngle, positive when
/// the wheel is turned clockwise. Letting go puts both back to 0.
/// </summary>
public class Steering : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler {

	public static float axis;
	public float maximumAngle = 180;
	float angle;
	Vector2 pointer;

	public void OnPointerDown (PointerEventData eventData) {
		pointer = eventData.position - (Vector2)transform.position;
	}

	public void OnDrag (PointerEventData eventData) {
		Vector2 now = eventData.position - (Vector2)transform.position;
		// A clockwise drag gives a negative signed angle.
		angle = Mathf.Clamp (angle - Vector2.SignedAngle (pointer, now), -maximumAngle, maximumAngle);
		pointer = now;
		transform.localEulerAngles = new Vector3 (0, 0, -angle);
		axis = angle / maximumAngle;
	}

	public void OnPointerUp (PointerEventData eventData) {
		angle = 0;
		axis = 0;
		transform.localEulerAngles = Vector3.zero;
	}
}
