/*
 * Two public handlers open the shared message box with fixed four-line text, one as plain text and
 * one with the IC_Heart icon from the BloodStone atlas. Each shows a single button wired to
 * CloseWindow.
 */
using UnityEngine;

public class CommonMsgBoxTestScript : MonoBehaviour 
{
    public string CharacterKey = "CharacterKey";

    public string StoryModeKey = "Common_StoryMode";

    public void TextShow()
    {
        string title = "line 1\n" + "line2\n" + "line3\n" + "line4";
        CommonMsgBox.ShowMsgBox(ButtonType.ONEBUTTON, title, Global.global_fontSize, null, "CloseWindow", null, "CloseWindow", UIWidget.Pivot.Center);
    }

    public void ImageShow()
    {
        string title = "line1\n" + "line2\n" + "line3\n" + "line4";
        UIAtlas pFuncAtlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
        
        CommonMsgBox.ShowImageMsgBox(ButtonType.ONEBUTTON, title, Global.global_fontSize, "IC_Heart", pFuncAtlas, null, "CloseWindow");
    }
}
