using UnityEngine;

/// <summary>
/// The marks shown while the player drags an order from a picked-up character: a ring under the
/// character and one under the enemy or ground point the order goes to. On release the dungeon
/// reads the target back: the enemy to attack, or else the point to move to.
/// </summary>
public class CharacterTargetMark : MonoBehaviour
{
    Transform m_selectMark;
    Transform m_targetMark;
    CharacterBase m_targetChar;
    Vector3 m_targetPos;

    public void Init()
    {
        m_selectMark = transform.FindChild("Select");
        m_targetMark = transform.FindChild("Target");
        SetActive(false);
    }

    public void SetActive(bool b)
    {
        gameObject.SetActive(b);
        if (!b)
        {
            m_targetChar = null;
            m_targetPos = NobDefine.Constant.NO_POS;
        }
    }

    /// <summary>
    /// Only a living enemy of the selected character becomes the target; anyone else marks the
    /// ground where they stand.
    /// </summary>
    public void UpdateMark(CharacterBase selectedChar, CharacterBase targetChar)
    {
        if (null != targetChar && !targetChar.IsDead(true) && !targetChar.TeamType.Equals(selectedChar.TeamType))
        {
            m_targetChar = targetChar;
            m_targetPos = NobDefine.Constant.NO_POS;
            SetMarkPosition(selectedChar, targetChar.Position);
        }
        else if (null != targetChar)
        {
            UpdateMark(selectedChar, targetChar.Position);
        }
    }

    public void UpdateMark(CharacterBase selectedChar, Vector3 targetPos)
    {
        m_targetChar = null;
        m_targetPos = targetPos;
        SetMarkPosition(selectedChar, targetPos);
    }

    void SetMarkPosition(CharacterBase selectedChar, Vector3 targetPos)
    {
        m_selectMark.position = selectedChar.Position;
        m_targetMark.position = targetPos;
    }

    public CharacterBase GetTargetChar()
    {
        return m_targetChar;
    }

    public Vector3 GetTargetPosition()
    {
        return m_targetPos;
    }
}
