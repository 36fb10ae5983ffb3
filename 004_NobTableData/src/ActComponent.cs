/*
 * Turns this sprite to match the yaw of the camera above it and tints it white when enabled or
 * dark gray when disabled; Init must run before Update or the setter.
 */
using UnityEngine;

public class ActComponent : MonoBehaviour
{
	private SpriteRenderer m_Sprite;
	private bool m_isEnable;

	Camera m_TempRefCamera;
	Transform m_TempRefCameraTransform;

	
	public void Init ()
	{
		m_TempRefCamera = transform.GetComponentInParent<Camera>();
		m_TempRefCameraTransform = m_TempRefCamera.transform;
		m_Sprite = GetComponent<SpriteRenderer>();
	}

	public void Update()
	{
		// Only y is the camera's yaw; x and z are taken straight from its up vector.
		Vector3 v = m_TempRefCameraTransform.up;
		v.y = m_TempRefCameraTransform.rotation.eulerAngles.y;
		transform.rotation = Quaternion.Euler(v);
	}

	public bool isEnabledItem
	{
		get
		{
			return m_isEnable;
		}
		set
		{
			m_isEnable = value;

			m_Sprite.color = m_isEnable ? Color.white : new Color(0.2f,0.2f,0.2f);
		}
	}
}
