/*
 * Keeps this object's particle renderers in the right NGUI draw order. Each LateUpdate uses
 * BackWidget's draw-call queue plus one to draw in front of it; failing that, FrontWidget's queue
 * minus one to draw behind it; failing both, 3000. The value is applied only when it differs from
 * the first child renderer's queue.
 */
using UnityEngine;

public class UIParticle : MonoBehaviour {
    public UIWidget BackWidget;
    public UIWidget FrontWidget;

    private Transform m_transform;
    private Renderer m_curRenderer;
    private Renderer[] m_rendererList;

    void Awake()
    {
        m_transform = transform;
        m_rendererList = m_transform.GetComponentsInChildren<Renderer>(true);
        m_curRenderer = m_transform.GetComponent<Renderer>();
    }

	void LateUpdate()
    {
        if (!m_transform.gameObject.activeSelf) {
            return;
        }
        
        int renderQueue = 3000;

        if (null != BackWidget && null != BackWidget.drawCall) {
            renderQueue = BackWidget.drawCall.renderQueue + 1;
        }
        else if (null != FrontWidget && null != FrontWidget.drawCall) {
            renderQueue = FrontWidget.drawCall.renderQueue - 1;
        }

        if (m_rendererList.Length > 0) {
            if (!m_rendererList[0].material.renderQueue.Equals(renderQueue)) {
                SetRenderQueue(renderQueue);
            }
        }
	}

    /// <summary>
    /// Reading .material gives each renderer its own material instance, so the queue change does
    /// not touch the shared material asset.
    /// </summary>
    public void SetRenderQueue(int val) {
        if (null != m_curRenderer) {
            m_curRenderer.material.renderQueue = val;
        }
        for (var i = 0; i < m_rendererList.Length; i++) {
            m_rendererList[i].material.renderQueue = val;
        }
    }
}
