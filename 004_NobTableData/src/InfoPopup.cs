/*
 * Keeps a static handle to the live popup and, on Awake, asks an existing CommonMsgBox to run
 * InitInfo.
 */
using UnityEngine;

public class InfoPopup : MonoBehaviour
{
    public static InfoPopup instance;

    
    // Use this for initialization
    void Awake() 
    {
        instance = this;
        if(null != CommonMsgBox.instance)
        {
            CommonMsgBox.instance.InitInfo();
        }
    }

    void OnDestroy() 
    {
        // Cleared so the static handle never points at a destroyed popup.
        instance = null;
    }
}
