/*
 * Drives one stage marker on the fierce-battle map. The marker is shown as active, cleared or
 * locked by comparing its index with the clear count. Init caches the child widgets and adds a 1s
 * ping-pong alpha pulse to the glow. SetData picks the stone art by index and applies the state,
 * and clicks pass the index to the window.
 */
using UnityEngine;


public class FierceBattleSpot : MonoBehaviour
{
    private WindowFierceBattle m_window;
    private Transform m_transform;

    private int m_index;

    private GameObject m_objClear;

    private UILabel m_lbLevel;
    private UILabel m_lbName;

    private UISprite m_sprStone;

    private UISprite m_sprEffect;

    public void Init(WindowFierceBattle window, int index)
    {
        m_window = window;
        m_transform = transform;

        m_index = index;

        // Effect
        m_sprEffect = m_transform.FindChild("Effect").GetComponent<UISprite>();

        // Stone
        m_sprStone = m_transform.GetComponent<UISprite>();

        // Clear
        m_objClear = m_transform.FindChild("Clear").gameObject;

        // Level, Name
        m_lbLevel = m_transform.FindChild("Level").GetComponent<UILabel>();
        m_lbName = m_transform.FindChild("Name").GetComponent<UILabel>();

        TweenAlpha tweenAlpha = m_sprEffect.gameObject.AddComponent<TweenAlpha>();
        tweenAlpha.from = 1f;
        tweenAlpha.to = 0f;
        tweenAlpha.style = UITweener.Style.PingPong;
        tweenAlpha.duration = 1f;
    }

    public void SetData(int clearCount, int level, string name)
    {
        // With clearCount 3, spots 0 to 2 are cleared, spot 3 is active and spots 4 and up are
        // locked.
        bool isActive = m_index.Equals(clearCount);
        bool isClear = m_index < clearCount;

        // Indexes 0 to 3 use the first stone art, 4 to 6 the second, and 7 and up the third, each
        // with its own glow offset.
        if (m_index > 6)
        {
            m_sprStone.spriteName = "FierceBattleSpot2";
            m_sprEffect.spriteName = "FierceBattleSpot2Effect";

            m_sprEffect.transform.localPosition = new Vector3(-13f, -1f, 0f);
        }
        else if (m_index > 3)
        {
            m_sprStone.spriteName = "FierceBattleSpot1";
            m_sprEffect.spriteName = "FierceBattleSpot1Effect";

            m_sprEffect.transform.localPosition = new Vector3(-7f, 3f, 0f);
        }
        else
        {
            m_sprStone.spriteName = "FierceBattleSpot0";
            m_sprEffect.spriteName = "FierceBattleSpot0Effect";

            m_sprEffect.transform.localPosition = new Vector3(-10f, 4f, 0f);
        }

        m_sprStone.MakePixelPerfect();
        m_sprEffect.MakePixelPerfect();

        // Only the active spot shows the pulsing glow at full color.
        if (isActive)
        {
            m_objClear.SetActive(false);
            m_sprEffect.gameObject.SetActive(true);

            m_sprStone.color = new Color(1f, 1f, 1f);

            m_lbLevel.text = Util.CombineString("Lv.", level.ToString());
            m_lbName.text = name;
        }
        else if (isClear)
        {
            m_objClear.SetActive(true);
            m_sprEffect.gameObject.SetActive(false);

            m_sprStone.color = new Color(0.5f, 0.5f, 0.5f);

            m_lbLevel.text = Util.CombineString("Lv.", level.ToString());
            m_lbName.text = name;
        }
        else
        {
            // Locked spots are dimmed and show no level or name.
            m_objClear.SetActive(false);
            m_sprEffect.gameObject.SetActive(false);

            m_sprStone.color = new Color(0.5f, 0.5f, 0.5f);

            m_lbLevel.text = string.Empty;
            m_lbName.text = string.Empty;
        }
    }

    public void OnClickSpot()
    {
        m_window.OnClickSpot(m_index);
    }
}
