/*
 * Base for toggled windows: Show runs UiInit once, activates the GameObject and then calls the
 * overridable Draw, while Close only deactivates it.
 */
using UnityEngine;

[RequireComponent(typeof(SetUIType))]
public class WindowBase : MonoBehaviour
{
    protected bool m_isInit;
    protected NoblessButton btnClose;

    public virtual void UiInit()
    {
        if (m_isInit)
            return;
        m_isInit = true;
        
        // A child named btnClose is optional; when present, its button calls Close on this
        // GameObject.
        var tr = transform.FindChild("btnClose");
        if (null != tr)
        {
            btnClose = tr.GetComponent<NoblessButton>();
            btnClose.setMethod(gameObject, "Close");
        }
    }

    protected virtual void Draw()
    {

    }

    public virtual void Show()
    {
        if (!m_isInit)
            UiInit();

        gameObject.SetActive(true);

        Draw();
    }

    public virtual void Close()
    {
        gameObject.SetActive(false);
    }
}
