/*
 * A lobby button that stays enabled and white only while the player has no package info for its
 * table id's package key; otherwise it is disabled and grayed.
 */
using UnityEngine;

public class SpecialPackageLobbyButtonCRM : SpecialPackageLobbyButton
{
    public override void Refresh()
    {
        Debuger.Log("SpecialPackageLobbyButtonCRM refresh");
        base.Refresh();

        WindowSpecialPackage.PackageInfo info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(GetPackageInfoKey(m_TableId));

        m_btn.isEnabled = info == null;
        m_btn.GetComponent<UISprite>().color = m_btn.isEnabled ? Color.white : Color.gray;
    }
}
