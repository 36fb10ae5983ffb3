/*
 * Runs the toggle's base click from code, first playing the tap sound when asked.
 */
using UnityEngine;



public class NoblessToggle : UIToggle
{
    public void NobOnClick(bool playSound = false) 
    {
        if (playSound == true)
        {
            SoundManager.Instance.PlayUISound("ui_tap");
        }
        base.OnClick(); 
    }
}
