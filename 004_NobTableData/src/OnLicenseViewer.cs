/*
 * Clicking opens a fixed article through GLink's shared instance.
 */
using UnityEngine;

public class OnLicenseViewer : MonoBehaviour
{
    private void OnClick()
    {
        GLink.sharedInstance().executeArticle(5388);
    }
}
