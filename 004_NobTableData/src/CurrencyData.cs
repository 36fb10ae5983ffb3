using System.Collections.Generic;

/// <summary>
/// 유저가 보유한 재화(골드, 루비, 포인트, 재료) 수량
/// </summary>
public class CurrencyData
{
    private Dictionary<NobDefine.ITEM_TYPE, int> currencyDic;

    /// <summary>
    /// 재화가 바뀔 때 바뀐 종류로 불린다 (상단 메뉴 갱신)
    /// </summary>
    public System.Action<NobDefine.ITEM_TYPE> OnChange;

    public void Init()
    {
        currencyDic = new Dictionary<NobDefine.ITEM_TYPE, int>();
    }

    /// <summary>
    /// A type never set counts as 0.
    /// </summary>
    public int GetCurrency(NobDefine.ITEM_TYPE type)
    {
        int value;
        return currencyDic.TryGetValue(type, out value) ? value : 0;
    }

    public void SetCurrency(NobDefine.ITEM_TYPE type, int value)
    {
        currencyDic[type] = value;

        if (OnChange != null)
            OnChange(type);
    }

    /// <summary>
    /// Adds a signed amount: callers pass the server's use counts negated and rewards as they are.
    /// </summary>
    public void UpdateCurrency(NobDefine.ITEM_TYPE type, int value)
    {
        SetCurrency(type, GetCurrency(type) + value);
    }
}
