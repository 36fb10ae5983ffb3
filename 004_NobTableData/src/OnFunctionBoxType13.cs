/*
 * Shows a before-and-after comparison box with a title, two icons and two value labels. One Set
 * overload compares two character-improve entries and formats stat entries as a localised stat
 * name plus a value. The other overload compares two account skills by icon and description. Init
 * must run first to cache the widgets and hide the box. Both overloads show the box when they
 * finish, except that the skill overload hides it when either skill is null.
 */
using UnityEngine;
using NobTableData;

public class OnFunctionBoxType13 : MonoBehaviour
{
    Transform m_transform;

    // 타이틀
    UILabel m_lbTitle;
    // 텍스트 : 변경전, 변경후
    UILabel m_lbBeforeValue, m_lbAfterValue;
    // 스킬 : icon
    UISprite m_spBeforeSkill, m_spAfterSkill;

    public void Init()
    {
        m_transform = transform;

        // 타이틀
        m_lbTitle = m_transform.FindChild("lb_title").GetComponent<UILabel>();

        // 텍스트 : 변경전, 변경후
        m_lbBeforeValue = m_transform.FindChild("lb_beforeValue").GetComponent<UILabel>();
        m_lbAfterValue = m_transform.FindChild("lb_afterValue").GetComponent<UILabel>();

        // 스킬 : icon
        m_spBeforeSkill = m_transform.FindChild("sp_beforeSkill").GetComponent<UISprite>();
        m_spAfterSkill = m_transform.FindChild("sp_afterSkill").GetComponent<UISprite>();

        m_transform.gameObject.SetActive(false);
    }
    public void Set(string str_title, CharacterImproveTableData beforeImproveTableData, CharacterImproveTableData afterImproveTableData)
    {
        m_lbTitle.text = str_title;

        // before
        m_spBeforeSkill.spriteName = beforeImproveTableData.iconName;
        // 기존에 해금하지 않은 스킬 보여주기
        if (WindowImprove.instance.isLearnImprove)
        {
            // Non-stat entries leave the before label with its previous text.
            if(beforeImproveTableData.type == NobDefine.CHAR_IMPROVE_TYPE.STAT)
            {
                string statKey = LanguageManager.GetText("Stat." + ((int)beforeImproveTableData.statType).ToString());
                string valueText = string.Empty;
                // Percentage stats are multiplied by 100 with "%" added (0.25 gives 25%), attack
                // speed is multiplied by 1000 (0.5 gives 500), and other stats are shown as
                // stored. The result fills the "Lab.sys.14" format text.
                if (Util.IsPercentageStat(beforeImproveTableData.statType))
                {
                    valueText = string.Format(LanguageManager.GetText("Lab.sys.14"), beforeImproveTableData.value * 100 + "%");
                }
                else if (beforeImproveTableData.statType == NobDefine.CHAR_STAT_TYPE.AttackSpeed)
                {
                    valueText = string.Format(LanguageManager.GetText("Lab.sys.14"), (beforeImproveTableData.value * 1000));
                }
                else
                {
                    valueText = string.Format(LanguageManager.GetText("Lab.sys.14"), beforeImproveTableData.value);
                }

                m_lbBeforeValue.text = Util.CombineString(new string[] { statKey, " ", valueText });
            }
        }
        else
        {
            m_lbBeforeValue.text = LanguageManager.GetText("Lab.sys.05");
        }

        // after
        m_spAfterSkill.spriteName = afterImproveTableData.iconName;
        // As on the before side, a non-stat after entry keeps the label's old text.
        if (afterImproveTableData.type == NobDefine.CHAR_IMPROVE_TYPE.STAT)
        {
            string statKey = LanguageManager.GetText("Stat." + ((int)afterImproveTableData.statType).ToString());
            string valueText = string.Empty;
            // The after value uses the same scaling as the before side.
            if (Util.IsPercentageStat(afterImproveTableData.statType))
            {
                valueText = string.Format(LanguageManager.GetText("Lab.sys.14"), afterImproveTableData.value * 100 + "%");
            }
            else if (afterImproveTableData.statType == NobDefine.CHAR_STAT_TYPE.AttackSpeed)
            {
                valueText = string.Format(LanguageManager.GetText("Lab.sys.14"), (afterImproveTableData.value * 1000));
            }
            else
            {
                valueText = string.Format(LanguageManager.GetText("Lab.sys.14"), afterImproveTableData.value);
            }

            m_lbAfterValue.text = Util.CombineString(new string[] { statKey, " ", valueText });
        }

        m_transform.gameObject.SetActive(true);
    }
    public void Set(string str_title, AccountSkillData originalSkill, AccountSkillData changeSkill)
    {
        // A missing skill on either side hides the box rather than showing a half-filled
        // comparison.
        if (originalSkill == null || changeSkill == null)
        {
            m_transform.gameObject.SetActive(false);
            return;
        }

        m_lbTitle.text = str_title;

        m_spBeforeSkill.spriteName = originalSkill.skillData.tableData.iconName;
        m_lbBeforeValue.text = originalSkill.skillData.GetSkillDesc();
        
        m_spAfterSkill.spriteName = changeSkill.skillData.tableData.iconName;
        m_lbAfterValue.text = changeSkill.skillData.GetSkillDesc();

        m_transform.gameObject.SetActive(true);
    }
}
