/*
 * Keeps the game's option settings as integers per Group, stored in BetterPlayerPrefs under keys
 * such as "Option_Hud", and pushes them to quality, frame rate, sound and notification settings.
 * Init loads every value, writes it straight back so every key exists, and then applies them all.
 * SetValue changes only memory, so callers need SaveData to persist a change and ApplyAll for it
 * to take effect. The two advertising push values come from the plugin controller rather than from
 * the stored keys.
 */
using UnityEngine;
using System.Collections.Generic;

public class OptionManager : Singleton<OptionManager>
{
    /// <summary>
    /// These sizes are captured once, when the class is first used, and UpdateResolution always
    /// scales from them, so repeated resolution changes do not compound.
    /// </summary>
    public static int OriginScreenWidth = Screen.width;
    public static int OriginScreenHeight= Screen.height;

    /// <summary>
    /// Stored as 0 for high, 1 for mid and 2 for low, so the default 0 selects high.
    /// </summary>
    public enum GraphicQuality
    {
        high,
        mid,
        low,
    }

    enum FrameRate
    {
        high,
        mid,
        low,
    }

    public enum Group
    {
        none,
        GraphicQuality,
        FrameRate,
        ShowSkillEvent,
        ShowEffect,
        AutoTurnOffDisplay,
        Hud,
        Sound_BGM,
        Sound_Se,
        push_sdk_night,
        push_sdk_day,
        push_local_ap_story,
        push_local_ap_pvp,
        push_local_secret,
        push_local_raid,
        push_local_guild,
        BossEffect,
        max,
    }

    Dictionary<Group, int> m_dic;

    /// <summary>
    // 기본값을 설정함.
    // 옵션 설정을 파일로 관리하면서 on/off table의 필요성이 없어짐.
    // 현재는 임의로 이렇게 설정하기로 함.
    // 추가적으로 설정에 필요한 옵션이 생긴다면 아래와 같이만 설정해주면 되는 것.
    /// </summary>
    static readonly string m_prefix = "Option_";
    public override void Init()
    {
        base.Init();
        LoadData();
        SaveData();

        ApplyAll();
    }

    void LoadData()
    {
        m_dic = new Dictionary<Group, int>();
        // Covers every enum value, including none and max. All default to 1 except the three
        // groups set to 0 below.
        foreach (Group group in System.Enum.GetValues(typeof(Group)))
        {
            int defaultVal = 1;
            switch (group)
            {
                case Group.GraphicQuality:
                case Group.FrameRate:
                case Group.AutoTurnOffDisplay:
                    defaultVal = 0;
                    break;
            }
            m_dic.Add(group, BetterPlayerPrefs.GetInt(m_prefix + group.ToString(), defaultVal));
        }

        // The advertising consent values always come from the plugin and replace whatever was
        // stored.
        m_dic[Group.push_sdk_day] = GetBool2Int(PmangPlus.Unity.PPPlugController.Instance.IsAdvertiseTerm());
        m_dic[Group.push_sdk_night] = GetBool2Int(PmangPlus.Unity.PPPlugController.Instance.IsAdvertiseNightTerm());
    }

    public void SaveData()
    {
        foreach (Group group in System.Enum.GetValues(typeof(Group)))
        {
            BetterPlayerPrefs.SetInt(m_prefix + group.ToString(), m_dic[group]);
        }
        
        bool day = GetInt2Bool(m_dic[Group.push_sdk_day]);
        bool night = GetInt2Bool(m_dic[Group.push_sdk_night]);
        // The policy is sent only when the stored day or night value differs from what the plugin
        // reports; during Init both were just read from the plugin, so normally nothing is sent.
        if (PmangPlus.Unity.PPPlugController.Instance.IsAdvertiseTerm() != day ||
            PmangPlus.Unity.PPPlugController.Instance.IsAdvertiseNightTerm() != night)
        {
            PmangPlus.Unity.PPPlugController.Instance.SetAdvertisePolicy(day, night); /// 광고 수신동의 날짜 보냄.
        }
    }

    /// <summary>
    // 해당 그룹에 원하는 값을 저장함.
    /// </summary>
    public void SetValue(Group target, int val)
    {
        // Only updates memory; nothing is saved or applied here.
        m_dic[target] = val;
    }

    /// <summary>
    // 해당 그룹에 저장된 값을 가지고 옴.
    /// </summary>
    public T GetValue<T>(Group target)
    {
        /// 저장 자료형이 int이면 object 안의 값을 변환시켜서 캐스팅함.
        System.Type intType = typeof(int);
        // Asking for an int returns the raw stored value for any group.
        if(typeof(T).Equals(intType))
        {
            return (T)System.Convert.ChangeType(m_dic[target], typeof(T));
        }

        object changeObject = default(T);
        switch (target)
        {
            case Group.GraphicQuality:
            case Group.FrameRate:
                {
                    changeObject = (T)(object)m_dic[target];
                }
                break;

            case Group.ShowSkillEvent:
            case Group.ShowEffect:
            case Group.AutoTurnOffDisplay:
            case Group.Hud:
            case Group.Sound_BGM:
            case Group.Sound_Se:
            case Group.push_sdk_night:
            case Group.push_sdk_day:
            case Group.push_local_ap_story:
            case Group.push_local_ap_pvp:
            case Group.push_local_secret:
            case Group.push_local_raid:
            case Group.push_local_guild:    
            case Group.BossEffect: 
                {
                    // Any nonzero value reads as true, so a stored 2 still means on.
                    changeObject = GetInt2Bool(m_dic[target]);
                }
                break;

            // Unknown groups log a message and then convert default(T).
            default:
                {
                    Debuger.Log("GetValue<" + typeof(T) + "> undefined target : " + target);
                }
                break;
        }

        return (T)System.Convert.ChangeType(changeObject, typeof(T));
    }

    bool GetInt2Bool(int val)
    {
        return val == 0 ? false : true;
    }

    int GetBool2Int(bool b)
    {
        return b ? 1 : 0;
    }

    public void ApplyAll()
    {
        ApplyGraphicQuality();
        ApplyFrameRate();
        ApplySound();
        ApplyPush();
    }

    void ApplyGraphicQuality()
    {
		GraphicQuality quality = (GraphicQuality)m_dic[Group.GraphicQuality];

        if(DungeonManager.Instance != null)
        {
            DungeonManager.Instance.SetGraphicQuality(quality);
        }

        UpdateResolution();
    }

    public static bool UpdateResolution()
    {
        // Reads the saved quality from prefs instead of the dictionary, so it works before Init
        // and ignores changes made by SetValue that were not saved.
        GraphicQuality quality = (GraphicQuality)BetterPlayerPrefs.GetInt(m_prefix + Group.GraphicQuality.ToString(), 0);
        float rate = GetResolutionRate(quality);

        // At low quality a 1920x1080 origin gives rate 0.5 and 960x540; high and mid both give
        // 0.75 and 1440x810.
        int w = (int)(OriginScreenWidth * rate); 
        int h = (int)(OriginScreenHeight * rate); 

        // Returns true only when a new full-screen size was requested.
        if (!Screen.width.Equals(w) || !Screen.height.Equals(h))
        {
            Screen.SetResolution((int)(OriginScreenWidth * rate), (int)(OriginScreenHeight * rate), true);
            return true;
        }
        return false;
        
    }

    public static float GetResolutionRate(OptionManager.GraphicQuality quality)
    {
        float rate = 1;
        switch (quality)
        {
            case OptionManager.GraphicQuality.high:
                rate = 1.5f / 2f;
                break;
            case OptionManager.GraphicQuality.mid:
                rate = 1.5f / 2f;
                break;
            case OptionManager.GraphicQuality.low:
                rate = 1f / 2f;
                break;
        }
        return rate;
    }
    
    void ApplyFrameRate()
    {
        // High leaves targetFrameRate at -1 with vSync on, while mid and low cap it at 45 and 30
        // with vSync off. A stored value outside 0 to 2 keeps -1 and leaves vSyncCount unchanged.
        int frate = -1;
        switch ((FrameRate)m_dic[Group.FrameRate])
        {
            case FrameRate.high:
                {
                    frate = -1;
                    QualitySettings.vSyncCount = 1;
                }
                break;
            case FrameRate.mid:
                {
                    frate = 45;
                    QualitySettings.vSyncCount = 0;
                }
                break;
            case FrameRate.low:
                {
                    frate = 30;
                    QualitySettings.vSyncCount = 0;
                }
                break;
        }
        Application.targetFrameRate = frate;
    }

    void ApplySound()
    {
        // Skipped until the SoundManager has been initialised.
        if (Singleton<SoundManager>.isInit)
        {
            Singleton<SoundManager>.Instance.toggleBgm();
        }
    }

    void ApplyPush()
    {
        // Story and PvP stamina pushes are scheduled when their option is on and cancelled when it
        // is off; the other push groups are not handled here.
        if (!GetValue<bool>(Group.push_local_ap_story))
        {
            LocalPushShooter.CancelPush(NobDefine.ITEM_TYPE.Stamina_Story);
        }
        else
        {
            LocalPushShooter.ShootEnergy(NobDefine.ITEM_TYPE.Stamina_Story);
        }

        if (!GetValue<bool>(Group.push_local_ap_pvp))
        {
            LocalPushShooter.CancelPush(NobDefine.ITEM_TYPE.Stamina_PVP);
        }
        else
        {
            LocalPushShooter.ShootEnergy(NobDefine.ITEM_TYPE.Stamina_PVP);
        }
    }
}
