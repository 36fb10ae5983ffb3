/*
 * Special-package view for a chain of offers. It walks m_packageIdList in order and offers the
 * first package not yet bought. When every package is bought, it shows a disabled button with a
 * fixed text key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SpecialPackageViewCrm : SpecialPackageViewBase
{
    public List<int> m_packageIdList = new List<int>();

    public override void Init(Action acNext)
    {
        base.Init(acNext);
        // Init needs at least one id in the list and starts from the first one.
        m_TableId = m_packageIdList[0];
    }

    protected override void Draw()
    {
        base.Draw();

        int nextcrmIndex = 0;
        WindowSpecialPackage.PackageInfo info = null;

        // With ids [a, b, c] where only a is bought, the loop stops at b, leaving m_TableId = b
        // and nextcrmIndex = 2, so the texture is crm_2. With all three bought, m_TableId stays c
        // and nextcrmIndex becomes 3.
        for(int i = 0; i < m_packageIdList.Count; i++)
        {
            m_TableId = m_packageIdList[i];

            info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(GetPackageInfoKey(m_TableId));

            if(info == null)
            {
                nextcrmIndex = i + 1;
                break;
            }
        }

        if(info == null)
        {
            m_btnBuy.isEnabled = true;
            NobTableData.ShopTableData shop = Singleton<WorldData>.Instance.m_tableLoader.GetShopData(m_TableId);
            if(SDKManager.isAndroid)
            {
                m_btnBuy.SetLabel("￦" + Util.NumToCommaStr(shop.goodsBuyValue));
            }
            else
            {
                m_btnBuy.SetLabel("￦"+ shop.goodsBuyValueiOS);
            }
        }
        else
        {
            nextcrmIndex = m_packageIdList.Count;
            m_btnBuy.IsColorChange = false;
            m_btnBuy.isEnabled = false;
            m_btnBuy.SetLabelKey("UiText_776");
        }

        // The shared lobby-button map is recreated if the window's OnDestroy cleared it. The
        // button for this type is then refreshed to match.
        if(WindowSpecialPackage.m_dicLobbyBtns == null)
        {
            WindowSpecialPackage.m_dicLobbyBtns = new Dictionary<WindowSpecialPackage.type, SpecialPackageLobbyButton>();
        }

        if (WindowSpecialPackage.m_dicLobbyBtns.ContainsKey(m_type))
        {
            WindowSpecialPackage.m_dicLobbyBtns[m_type].Refresh();
        }

        SetTexture(m_type, nextcrmIndex);
    }
}
