/*
 * Plays a dialogue element's entrance with iTween, either sliding it in from one screen edge or
 * snapping it into place and scaling it back to normal size. Init caches the transform, so it must
 * run before StartAppearance. EndAppearance is the iTween completion callback and can also be
 * called directly to skip the motion. It snaps to the final state and tells the DialogueManager
 * singleton. The m_isAnimating flag makes that notice happen only once per appearance.
 */
using System.Collections;
using UnityEngine;

public class DialogueAppear : MonoBehaviour
{
    Transform m_transform;

    Vector3 m_targetPos;

    bool m_isAnimating;

    public void Init(DialogueManager manager)
    {
        m_transform = this.transform;
        m_isAnimating = false;
    }

    /// <summary>
    /// Target is in local space with z at 0, and is kept so that EndAppearance can snap to it.
    /// </summary>
    public void StartAppearance(NobDefine.Dialogue_Toon_Appearance_Type type, float targetPosX, float targetPosY)
    {
        m_targetPos = new Vector3(targetPosX, targetPosY);

        if (type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Left) ||
            type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Right) ||
            type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Top) ||
            type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Bottom))
        {
            // iTween treats speed as units per second, so the slide time grows with distance,
            // which is a full screen width or height.
            float speed = 2000;

            if (type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Left))
            {
                // Starts one screen width left of the target so the element enters from beyond the
                // left edge.
                m_transform.localPosition = new Vector3(targetPosX - NobDefine.Constant.DEFAULT_SCREEN_WIDTH, targetPosY, 0);
            }
            else if (type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Right))
            {
                m_transform.localPosition = new Vector3(targetPosX + NobDefine.Constant.DEFAULT_SCREEN_WIDTH, targetPosY, 0);
            }
            else if (type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Top))
            {
                m_transform.localPosition = new Vector3(targetPosX, targetPosY + NobDefine.Constant.DEFAULT_SCREEN_HEIGHT, 0);
            }
            else if (type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Bottom))
            {
                m_transform.localPosition = new Vector3(targetPosX, targetPosY - NobDefine.Constant.DEFAULT_SCREEN_HEIGHT, 0);
            }

            // ignoretimescale lets the tween run while the time scale is zero. oncomplete names
            // the method iTween calls by message on oncompletetarget.
            Hashtable tweenParam = new Hashtable();
            tweenParam.Add("position", m_targetPos);
            tweenParam.Add("islocal", true);
            tweenParam.Add("speed", speed);
            tweenParam.Add("easetype", iTween.EaseType.easeOutQuart);
            tweenParam.Add("ignoretimescale", true);
            tweenParam.Add("oncompletetarget", this.gameObject);
            tweenParam.Add("oncomplete", "EndAppearance");

            iTween.MoveTo(m_transform.gameObject, tweenParam);
        }
        else if (type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Increase) ||
            type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Decrease))
        {
            // Fixed duration in seconds, unlike the speed-based slide.
            float time = 0.2f;

            // Position snaps at once and only scale animates: from 1.2 down to 1 for Increase, or
            // from 0.8 up to 1 for Decrease.
            m_transform.localPosition = m_targetPos;
            if (type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Increase))
            {
                m_transform.localScale = Vector3.one * 1.2f;
            }
            else if (type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Decrease))
            {
                m_transform.localScale = Vector3.one * 0.8f;
            }

            Hashtable tweenParam = new Hashtable();
            tweenParam.Add("scale", Vector3.one);
            tweenParam.Add("time", time);
            tweenParam.Add("easetype", iTween.EaseType.easeOutQuart);
            tweenParam.Add("ignoretimescale", true);
            tweenParam.Add("oncompletetarget", this.gameObject);
            tweenParam.Add("oncomplete", "EndAppearance");

            iTween.ScaleTo(m_transform.gameObject, tweenParam);
        }

        // Also set for types neither branch handles; those start no tween, so only a direct
        // EndAppearance call clears it.
        m_isAnimating = true;
    }

    public void EndAppearance()
    {
        if (m_isAnimating)
        {
            // Stops a running tween so that skipping part way leaves no motion behind before the
            // final position and scale are set.
            iTween.Stop(m_transform.gameObject);

            m_transform.localPosition = m_targetPos;
            m_transform.localScale = Vector3.one;

            // Cleared before notifying, so a later completion callback or a repeat call does
            // nothing.
            m_isAnimating = false;
            Singleton<DialogueManager>.Instance.OnEndAppearAnimating(this);
        }
    }
}
