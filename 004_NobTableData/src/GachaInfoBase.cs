/*
 * Shared base for gacha result info panels. Init caches the name and description labels and picks
 * one of two grade displays: a grid of star particle objects or a single rank sprite. SetStar then
 * shows the grade on whichever display Init found, so Init must run first.
 */
using noblesse;
using System.Collections.Generic;
using UnityEngine;

public class GachaInfoBase : MonoBehaviour
{
    protected UILabel m_lbDesc;
    protected UILabel m_lbName;

    protected UIGrid m_starGrid;
    protected List<GameObject> m_spStars;
    protected UISprite m_spRank;

    public virtual void Init()
    {
        m_lbDesc = transform.FindChild("LabelDesc").GetComponent<UILabel>();
        m_lbName = transform.FindChild("LabelName").GetComponent<UILabel>();

        if (transform.FindChild("StarAni") != null)
        {
            m_starGrid = (transform.FindChild("StarAni")).GetComponent<UIGrid>();
            m_spStars = new List<GameObject>();

            foreach (Transform star in m_starGrid.transform)
            {
                m_spStars.Add(star.gameObject);

                if (star.GetComponent<ParticleDelay>())
                {
                    // Staggers each star's particle start by its position; for example, the child
                    // at sibling index 3 waits 0.15 seconds.
                    star.GetComponent<ParticleDelay>().DelayTime = 0.05f * star.GetSiblingIndex();
                }
            }
        }

        var rankIcon = transform.FindChild("Star");

        if (rankIcon != null && rankIcon.FindChild("value") != null)
        {
            m_spRank = rankIcon.FindChild("value").GetComponent<UISprite>();
        }

        // The star grid takes priority: when it exists the rank icon is hidden, otherwise the rank
        // icon is shown.
        if (m_starGrid != null)
        {
            m_starGrid.gameObject.SetActive(true);

            if (rankIcon != null)
                rankIcon.gameObject.SetActive(false);
        }
        else if (rankIcon != null)
        {
            rankIcon.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// type picks the star texture: normal stars for Not_Awaken, PVE stars for PVE_Awaken, and PVP
    /// stars for any other value.
    /// </summary>
    protected void SetStar(int starCnt, NobDefine.AWAKE_TYPE type = NobDefine.AWAKE_TYPE.Not_Awaken)
    {
        if (m_starGrid != null)
        {
            float parentScale = transform.parent.localScale.x;

            for (int i = 0; i < m_spStars.Count; i++)
            {
                // Only the first starCnt stars stay active; a starCnt above the number of stars
                // shows them all.
                m_spStars[i].SetActive(i < starCnt);

                var ps = m_spStars[i].GetComponent<ParticleScale>();
                string texName = "UITexture/Lobby/Star_Full";

                if (type != NobDefine.AWAKE_TYPE.Not_Awaken)
                {
                    texName = type == NobDefine.AWAKE_TYPE.PVE_Awaken ? "UITexture/Lobby/PVE_Star_Full" : "UITexture/Lobby/PVP_Star_Full";
                }

                // Both materials are per-renderer instances, so the texture change applies only
                // to this card's stars.
                var material = m_spStars[i].transform.FindChild("star").GetComponent<ParticleSystemRenderer>().material;
                material.mainTexture = ResourcesLoader.Load(texName) as Texture;

                var material1 = m_spStars[i].transform.FindChild("star/star (1)").GetComponent<ParticleSystemRenderer>().material;
                material1.mainTexture = ResourcesLoader.Load(texName) as Texture;

                float dir = 1.0f;

                // Middle stars are drawn 1.5 times larger: index 2 for five stars, indexes 2 and 3
                // for six. With a parent scale of 0.8, a middle star gets particle scale 1.2 and
                // the others 0.8.
                if ((starCnt == 5 && i == 2) ||
                    (starCnt == 6 && (i == 2 || i == 3)))
                {
                    dir = 1.5f;
                }

                if (ps != null)
                {
                    ps.Init();
                    ps.particleScale = dir * parentScale;
                    ps.Set();
                }
            }

            m_starGrid.repositionNow = true;
            m_starGrid.Reposition();
        }
        else
        {
            // Without a star grid, the grade becomes a sprite name such as Rank03 for three stars.
            // This path needs the rank icon found by Init.
            m_spRank.spriteName = Util.CombineString(new string[]
		    {
			    "Rank0",
			    starCnt.ToString()
		    });
            m_spRank.MakePixelPerfect();
        }
    }
}
