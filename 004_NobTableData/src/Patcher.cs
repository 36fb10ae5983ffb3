/*
 * Drives the patch download phases and reports each phase change through OnChangeState. Every
 * assignment to State invokes the callback, so each coroutine marks both its start and its finish.
 * DownloadAsset reads the downloader's update list and expects it to be filled before it runs. Its
 * finish state arrives later through OnFinish, and Initialize ends the sequence with AllFinish.
 */
using UnityEngine;
using System.Collections;
using AssetBundles;

public class Patcher : MonoBehaviour
{
    AssetBundleDefine.DOWN_STATE m_state;

    public System.Action<AssetBundleDefine.DOWN_STATE> OnChangeState;

    AssetBundleDefine.DOWN_STATE State
    {
        get { return m_state; }
        // Setting the state always raises OnChangeState, even when the value has not changed.
        set { m_state = value; ChangeState(); }
    }

    void ChangeState()
    {
        if (OnChangeState != null) OnChangeState(State);
    }

    public void Init()
    {
        // Allows up to 2147483648 bytes (2 GiB) of cache, then empties the cache and reports the
        // current state once.
        Caching.maximumAvailableDiskSpace = 2147483648;
        Caching.CleanCache();
        ChangeState();
    }


    public IEnumerator GetPatchDate()
    {
        State = AssetBundleDefine.DOWN_STATE.Date_Download;
        yield return StartCoroutine(BH_PatchDownloader.Instance.DownloadPatchDate());
        State = AssetBundleDefine.DOWN_STATE.Date_Finish;
    }

    public IEnumerator GetFileList()
    {
        State = AssetBundleDefine.DOWN_STATE.Patch_Download;
        yield return StartCoroutine(BH_PatchDownloader.Instance.DownloadFilelist());
        State = AssetBundleDefine.DOWN_STATE.Patch_Finish;
    }

    public IEnumerator DownloadAsset()
    {
        // Three frames pass before the update list is checked.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        if (BH_PatchDownloader.Instance.m_updateList.Count <= 0)
        {
            /// 바뀐 리소스가 없을 경우
            Debuger.Log("unchange patch list");
            State = AssetBundleDefine.DOWN_STATE.Asset_Finish;
            yield break;
        }
        else
        {
            // Completion is handled by OnFinish, not by this coroutine after the download returns.
            BH_PatchDownloader.Instance.OnFinish = OnFinish;
            State = AssetBundleDefine.DOWN_STATE.Asset_Download;
            yield return StartCoroutine(BH_PatchDownloader.Instance.DownLoadAsset());
        }
    }
    
    void OnFinish(AssetDownloadInfo info)
    {
        // Only a successful download moves on, so on failure the state stays Asset_Download. The
        // REAL server finishes at once; other servers first send download statistics.
        if (BH_PatchDownloader.Instance.isSuccess)
        {
            if (BuildDefine.TargetServer == NobDefine.TargetServer.REAL)
            {
                State = AssetBundleDefine.DOWN_STATE.Asset_Finish;
            }
            else
            {
                StartCoroutine(getGeoip(info));
            }
        }
    }

    IEnumerator getGeoip(AssetDownloadInfo info)
    {        
        // The state changes to Asset_Finish only after this lookup and the analytics report have
        // run.
        WWW www = new WWW("http://ip-api.com/json");
        yield return www;
        SimpleJSON.JSONNode json = SimpleJSON.JSON.Parse(www.text);

        // Fields are joined with '#': IP (empty when the lookup failed), min/max/average speed, size, errors, elapsed ms.
        string log = Util.CombineString(json != null ? (string)json["query"] : string.Empty, "#", System.Math.Round(info.minDownSpeed).ToString(), "#", System.Math.Round(info.maxDownSpeed).ToString(), "#",
                                        System.Math.Round(info.averageSpeed).ToString(), "#", info.DownloadedSize.ToString(), "#", info.errorCnt.ToString(), "#", info.ElapsedMilliseconds.ToString());
        Debug.LogError(log);
        GoogleAnalyticsV3.instance.LogEvent("DOWNLOAD", BuildDefine.BundleVersion, log, 0);
        State = AssetBundleDefine.DOWN_STATE.Asset_Finish;
    }

    public IEnumerator Initialize()
    {
        // Bundles are read from the Packages folder under the persistent data path. AllFinish is
        // set whether or not a manifest request was returned.
        AssetBundleManager.SetSourceAssetBundleURL("file://" + Util.persistentDataPath + "/Packages");
        AssetBundleLoadManifestOperation request = AssetBundleManager.Initialize();
        if (request != null)
        {   
            yield return StartCoroutine(request);
        }
        State = AssetBundleDefine.DOWN_STATE.AllFinish;
    }

    void OnDestroy()
    {
        OnChangeState = null;
    }
}
