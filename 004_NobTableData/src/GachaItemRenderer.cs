/*
 * Controls one gacha result card: a cover sprite hides a character or item info panel until
 * OpenCover reveals it with a scale tween. Init must run first; it caches the panels and up to
 * four optional effect groups, whose children named Grade (0), Grade (1) and Grade (2) are
 * variants chosen by grade. SetData fills one info panel and, through SetCardBackImage, picks the
 * card sprites and the single active effect per group. OpenCover does nothing until another object
 * sets isShowable, and then it calls OnClickCover.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using noblesse;

public class GachaItemRenderer : MonoBehaviour
{
    private GachaInfoChar m_infoChar;
    private GachaInfoItem m_infoItem;

    private UISprite m_spCover;
    private UISprite m_trBack;

    //승급(진화) 캐릭터 일 경우 
    private GameObject m_effGroup_MoveTrail;
    //Delaytime 지연에 따른 Wait
    private GameObject m_effGroup_wait;
    //클릭시 나타나는 effect group
    private GameObject m_effGroup_Click;
    //Nobless_results ApperAnimation Effect
    private GameObject m_effGroup_Ani;



    /// <summary>
    /// Index i of each list matches the child Grade (i). A missing child is stored as null so the
    /// index still lines up with its grade slot.
    /// </summary>
    private List<GameObject> m_listEffect_MoveTrail = new List<GameObject>();
    private List<GameObject> m_listEffect_wait = new List<GameObject>();
    private List<GameObject> m_listEffect_Click = new List<GameObject>();
    private List<GameObject> m_listEffect_Ani = new List<GameObject>();

    private bool isItem;
    private bool isHighItem;

    /// <summary>
    /// Cleared by CloseCover and checked by OpenCover; nothing in this class sets it to true.
    /// </summary>
    public bool isShowable;

    /// <summary>
    /// The scale captured in Init is the target of the open tween, so repeated opens do not shrink
    /// the card.
    /// </summary>
    private Vector3 defaultSize;

    // 커버 오픈시 행동.
    public Action OnClickCover;

    public void Init()
    {
        m_spCover = transform.FindChild("Cover").GetComponent<UISprite>();
        m_trBack = transform.FindChild("Back").GetComponent<UISprite>();
        m_infoChar = transform.FindChild("InfoChar").GetComponent<GachaInfoChar>();
        m_infoChar.Init();
        m_infoItem = transform.FindChild("InfoItem").GetComponent<GachaInfoItem>();
        m_infoItem.Init();

        Transform objTmp;

        objTmp = transform.FindChild("Movegroup");
        if (objTmp !=null)
        {
            m_effGroup_MoveTrail = objTmp.gameObject;
            for (int i = 0; i < 2; i++)
            {
                Transform effect = objTmp.FindChild("Grade (" + i + ")");
                m_listEffect_MoveTrail.Add(effect == null? null : effect.gameObject);
            }
        }

        objTmp = transform.FindChild("WaitGroup");
        if (objTmp != null)
        {
            m_effGroup_wait = objTmp.gameObject;
            for (int i = 0; i < 3; i++)
            {
                Transform effect = objTmp.FindChild("Grade (" + i + ")");
                m_listEffect_wait.Add(effect == null ? null : effect.gameObject);
            }
        }

        objTmp = transform.FindChild("Clickgroup");
        if (objTmp != null)
        {
            m_effGroup_Click = objTmp.gameObject;
            for (int i = 0; i < 2; i++)
            {
                Transform effect = objTmp.FindChild("Grade (" + i + ")");
                m_listEffect_Click.Add(effect == null ? null : effect.gameObject);
            }
        }

        objTmp = transform.FindChild("AniEffectGroup");
        if (objTmp != null)
        {
            m_effGroup_Ani = objTmp.gameObject;
            for (int i = 0; i < 2; i++)
            {
                Transform effect = objTmp.FindChild("Grade (" + i + ")");
                m_listEffect_Ani.Add(effect == null ? null : effect.gameObject);
            }
        }

        AssetBundles.UtilityExt.ReAssignShader(this.gameObject);

        defaultSize = transform.localScale;

        // Every card starts covered, with its trail, click and animation effects hidden and
        // isShowable false.
        CloseCover();
    }

    public void OnDestroy()
    {
        OnClickCover = null;
    }

    public void CloseCover()
    {
        m_infoChar.gameObject.SetActive(false);
        m_infoItem.gameObject.SetActive(false);
        m_spCover.gameObject.SetActive(true);

        if (m_effGroup_MoveTrail != null)
        {
            m_effGroup_MoveTrail.SetActive(false);
        }

        if (m_effGroup_Click != null)
        {
            m_effGroup_Click.SetActive(false);
        }
        if (m_effGroup_Ani != null)
        {
            m_effGroup_Ani.SetActive(false);
        }

        isShowable = false;
    }

    public void OpenCover()
    {
        if (isShowable == false)
            return;

        // The tween grows the card from 75% to its default scale over 0.3 seconds; the 0.2 passed
        // to Begin is replaced by the duration set next.
        TweenScale m_Tween = TweenScale.Begin(gameObject, 0.2f, defaultSize);
        m_Tween.duration = 0.3f;
        m_Tween.delay = 0;
        m_Tween.from = defaultSize * 0.75f;
        m_Tween.to = defaultSize;

        // Only the panel matching the last SetData call is shown.
        m_infoChar.gameObject.SetActive(!isItem);
        m_infoItem.gameObject.SetActive(isItem);
        m_spCover.gameObject.SetActive(false);

        if (m_effGroup_Click != null)
        {
            m_effGroup_Click.gameObject.SetActive(true);
        }

        if (OnClickCover != null)
        {
            OnClickCover();
        }
    }

    /// <summary>
    /// Shows the character panel at once and clears isItem, which OpenCover uses to pick the panel
    /// to reveal.
    /// </summary>
    public void SetData(NobTableData.CharTableData data)
    {
        m_infoChar.SetData(data);

        m_infoChar.gameObject.SetActive(true);
        m_infoItem.gameObject.SetActive(false);

        SetCardBackImage(data.value);

        isItem = false;
    }

    public void SetData(ItemData data)
    {
        m_infoItem.SetData(data);

        m_infoChar.gameObject.SetActive(false);
        m_infoItem.gameObject.SetActive(true);

        SetCardBackImage((int)data.tableData.grade);

        isItem = true;
    }

    /// <summary>
    /// val is a grade. Below 4 uses silver sprites, and 4 and up uses gold. Grade 5 and up counts
    /// as high and selects Grade (1) in the trail, click and animation groups; lower grades select
    /// Grade (0). The wait group uses three levels: Grade (0) below 4, Grade (1) at 4 and Grade (2)
    /// above 4. For example, grade 4 gives gold sprites, Grade (0) in three groups and Grade (1) in
    /// the wait group.
    /// </summary>
    private void SetCardBackImage(int val)
    {
        string backName = string.Empty;

        backName = val < 4 ? "Nobless_Silver_" : "Nobless_Gold_";
        isHighItem = val < 5 ? false : true;

        m_spCover.spriteName = backName + "Back";
        m_trBack.spriteName = backName + "Front";
        int tmp = isHighItem ? 1 : 0;

        if (m_effGroup_MoveTrail != null)
        {
            for (int i = 0; i < m_listEffect_MoveTrail.Count; i++)
            {
                if (m_listEffect_MoveTrail[i] != null)
                    m_listEffect_MoveTrail[i].SetActive(tmp == i);
            }
        }

        int tmp2 = 0;
        if (val == 4 )
        {
            tmp2 = 1;
        }
        else if (val > 4 )
        {
            tmp2 = 2;
        }
            

        if (m_effGroup_wait != null)
        {
            for (int i = 0; i < m_listEffect_wait.Count; i++)
            {
                if (m_listEffect_wait[i] != null)
                    m_listEffect_wait[i].SetActive(tmp2 == i);
            }
        }

        if (m_effGroup_Click != null)
        {
            for (int i = 0; i < m_listEffect_Click.Count; i++)
            {
                if (m_listEffect_Click[i] != null)
                    m_listEffect_Click[i].SetActive(tmp == i);
            }
        }
        if (m_effGroup_Ani != null)
        {
            for (int i = 0; i < m_listEffect_Ani.Count; i++)
            {
                if (m_listEffect_Ani[i] != null)
                    m_listEffect_Ani[i].SetActive(tmp == i);
            }
        }
        // Unlike the other groups, the wait group is made visible as soon as data is set.
        if (m_effGroup_wait != null)
            m_effGroup_wait.gameObject.SetActive(true);


    }

    /// <summary>
    /// True while the cover sprite is active, that is, after CloseCover and before a successful
    /// OpenCover.
    /// </summary>
    public bool isShowCover()
    {
        return m_spCover.gameObject.activeSelf;
    }
}
