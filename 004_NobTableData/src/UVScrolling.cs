/*
 * Scrolls the texture offset of one material on this object's renderer. Awake resets the offset
 * and uses Invoke to start scrolling after Delay seconds. Each LateUpdate then adds AnimationSpeed
 * times the frame time, so speed (1,0) moves one full texture width per second. The offset is
 * written only while the renderer is enabled, but it keeps growing while the renderer is disabled.
 * Without a renderer, nothing starts.
 */
using UnityEngine;

public class UVScrolling : MonoBehaviour
{
    public int MaterialIndex;
    public string TextureName = "_MainTex";
    public Vector2 AnimationSpeed = new Vector2(1, 0);
    public float Delay = 0; 

    private bool m_isScrolling = false; 
    private Vector2 m_uvOffset;
    private Renderer m_renderer;

    void Awake()
    {
		m_uvOffset = Vector2.zero;
        m_renderer = this.transform.GetComponent<Renderer>();
        if (null == m_renderer) {
            return;
        }
        StartScrollWithDelay();
    }

    /// <summary>
    /// This can be called again to restart: scrolling stops, the offset is zeroed, and StartScroll
    /// runs after Delay.
    /// </summary>
    public void StartScrollWithDelay()
    {
        m_isScrolling = false;

        m_renderer.materials[MaterialIndex].SetTextureOffset(TextureName, new Vector2(0, 0));
        Invoke("StartScroll", Delay);
    }

    private void StartScroll() {
        ResetUV();
        m_isScrolling = true;
    }

    void LateUpdate()
    {
        if(null != m_renderer && m_isScrolling)
		{
			m_uvOffset += AnimationSpeed * Time.deltaTime;
            if (m_renderer.enabled)
            {
                m_renderer.sharedMaterials[MaterialIndex].SetTextureOffset(TextureName, m_uvOffset);
            }
		}
    }

    private void ResetUV() {
        m_uvOffset = new Vector2(0, 0); ;
        m_renderer.sharedMaterials[MaterialIndex].SetTextureOffset(TextureName, m_uvOffset);
    }
}
