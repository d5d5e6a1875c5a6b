using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// So, any UI elements that are made into a child of this thing can be dragged around. IDragHandler attributes it such that it can be moved around with the mouse.
/// </summary>
public class UIWindowBase : MonoBehaviour, IDragHandler{
	private RectTransform m_transform;
	
	private void Start() {
		m_transform = gameObject.GetComponent<RectTransform>();	
	}

	/// <summary>
	/// Moves the window by the pointer delta, then clamps it so it stays on screen.
	/// </summary>
	public void OnDrag(PointerEventData eventData) {
		m_transform.position += new Vector3(eventData.delta.x, eventData.delta.y);
		// The fixed margins 99/101 and 134/136 allow for the window's pivot and size when keeping
		// its edges inside the screen.
		if (m_transform.position.x < 99) {
			m_transform.position = new Vector3(99, m_transform.position.y, 0);
		}
		if (m_transform.position.y < 134) {
			m_transform.position = new Vector3(m_transform.position.x, 134, 0);
		}
		if (m_transform.position.x + m_transform.rect.width - 101 > Screen.width) {
			m_transform.position = new Vector3(Screen.width+101-m_transform.rect.width, m_transform.position.y, 0);
		}
		if (m_transform.position.y + m_transform.rect.height - 136 > Screen.height) {
			m_transform.position = new Vector3(m_transform.position.x, Screen.height+136-m_transform.rect.height, 0);
		}
	}
}
