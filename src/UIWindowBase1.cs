/*
 * Makes a UI element draggable: each drag event moves its RectTransform by the pointer delta, then
 * clamps the position. a and b are the lowest allowed x and y; c and d are how far the rect's
 * width and height may extend past the right and top screen edges.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIWindowBase1 : MonoBehaviour, IDragHandler{
	private RectTransform m_transform;
	public float a; //minx 
	public float b; //miny
	public float c; //highx 
	public float d; //highy
	
	private void Start() {
		m_transform = gameObject.GetComponent<RectTransform>();	
	}

	public void OnDrag(PointerEventData eventData) {
		m_transform.position += new Vector3(eventData.delta.x, eventData.delta.y);
		if (m_transform.position.x < a) {
			m_transform.position = new Vector3(a, m_transform.position.y, 0);
		}
		if (m_transform.position.y < b) {
			m_transform.position = new Vector3(m_transform.position.x, b, 0);
		}
		if (m_transform.position.x + m_transform.rect.width - c > Screen.width) {
			m_transform.position = new Vector3(Screen.width+c-m_transform.rect.width, m_transform.position.y, 0);
		}
		if (m_transform.position.y + m_transform.rect.height - d > Screen.height) {
			m_transform.position = new Vector3(m_transform.position.x, Screen.height+d-m_transform.rect.height, 0);
		}
	}
}
