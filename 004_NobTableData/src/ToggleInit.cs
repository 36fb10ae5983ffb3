using UnityEngine;
/// <summary>
/// 새로 추가된 오브젝트 활성화시 토글 초기화 
/// </summary>
public class ToggleInit : MonoBehaviour
{
    /// <summary>
    /// Resets each direct child toggle to its startsActive state when hidden, so it opens fresh
    /// next time. Grandchildren are not reset.
    /// </summary>
    void OnDisable()
    {
        for (var i = 0; i < transform.childCount; i++) {
            if (transform.GetChild (i).GetComponent<UIToggle> () != null) {
                var toggle = transform.GetChild (i).GetComponent<UIToggle> ();
                toggle.Set (toggle.startsActive);
            }
        }
    }
}
