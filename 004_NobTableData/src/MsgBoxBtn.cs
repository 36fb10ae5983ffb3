/*
 * Wraps a message-box button: setBtn sets its caption and the target object and method name that
 * UIButtonMessage will call, then shows the button.
 */
using UnityEngine;

public class MsgBoxBtn : MonoBehaviour {

    public UIButtonMessage btn;
    public UILabel btnLabel;

    public void setBtn( string strLabel, GameObject target, string functionName)
    {
        btnLabel.text = strLabel;
        btn.target = target;
        btn.functionName = functionName;
        base.gameObject.SetActive(true);
    }


    public void SetActive(bool b)
    {
        base.gameObject.SetActive(b);
    }
}
