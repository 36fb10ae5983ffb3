/*
 * Draws two debug buttons; each starts one step of the shared patch downloader as a coroutine
 * running on this component.
 */
using UnityEngine;

public class BH_BundleTestScript : MonoBehaviour
{
    void OnGUI()
    {
        if (GUILayout.Button("Download PatchList"))
        {
            StartCoroutine(AssetBundles.BH_PatchDownloader.Instance.DownloadFilelist());
        }

        if (GUILayout.Button("DownLoad Bundle"))
        {
            StartCoroutine(AssetBundles.BH_PatchDownloader.Instance.DownLoadAsset());
        }
    }

}
