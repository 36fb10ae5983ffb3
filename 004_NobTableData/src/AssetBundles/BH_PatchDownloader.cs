/*
 * Keeps the device's copy of asset bundles in step with a patch list published by the server.
 * DownloadPatchDate fetches and decrypts the server's patch date, and LoadOldPatchDate compares it
 * with the date stored under the persistent data path. When the two differ, DownloadFilelist
 * fetches the encrypted bundle list and CompareData sorts its entries into those that need
 * downloading and those already current. DownLoadAsset then runs four downloadtest coroutines that
 * drain one shared queue, save bundles under a Packages folder and append each finished entry to
 * the local list through a StreamWriter kept open across these calls. Progress, errors and
 * completion reach callers through the Action callbacks, each given the same AssetDownloadInfo.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;

namespace AssetBundles
{
    public class BH_PatchDownloader : Singleton<BH_PatchDownloader>
    {
        /// <summary>
        /// Appended to every request URL. Random.value is read once, when the instance is built, so
        /// every request from this instance carries the same t value.
        /// </summary>
        private readonly string noCashGet = "?Cache-Control=no-cache&t=" + UnityEngine.Random.value;

        /// <summary>
        /// 도메인 주소.
        /// </summary>
        public string m_url = string.Empty;
        public string m_domain = "http://192.168.1.53/";

        /// <summary>
        /// Set by makeUrl along with the other URL parts; nothing reads them before Init has run.
        /// </summary>
        public string m_version = string.Empty;
        public string m_platformType = string.Empty;

        /// <summary>
        /// Relative path used twice: once under m_url for the remote copy and once under the
        /// persistent data path for the local copy.
        /// </summary>
        public string m_FileListUrl = string.Empty;    //파일 리스트 가져오는 url

        /// <summary>
        /// Same dual use as m_FileListUrl. The local copy is written only at the end of
        /// DownLoadAsset.
        /// </summary>
        public string m_PatchDateUrl = string.Empty;    //파일 리스트 가져오는 url

        /// <summary>
        /// Decrypted text of the server's patch date. Any inequality with m_OldPatchDate triggers a
        /// download of the full list.
        /// </summary>
        public string m_NewPatchDate = string.Empty;    //버전 비교 값
        /// <summary>
        /// Decrypted from the local date file, or as a fallback from the first line of the local
        /// list. It stays empty when neither file exists, so a first run always differs from the
        /// server.
        /// </summary>
        public string m_OldPatchDate = string.Empty;    //버전 비교 값

        /// <summary>
        /// 다운로드 timeout
        /// </summary>
        float m_downTimeOut = 15;

        /// <summary>
        /// 다운로드 timeout시 재시도 까지 딜레이.
        /// </summary>
        float m_downTimeWait = 5;

        /// <summary>
        /// Update 갱신과 상관없이 UI갱신 주기.
        /// </summary>
        float updateDelay = 0.25f;

        
        /// <summary>
        /// Entries from the locally saved list, keyed by bundle name. downloadtest updates it as
        /// files are verified, and CompareData drops names the server no longer lists.
        /// </summary>
        private Dictionary<string, AssetHashInfo> m_oldDataList = new Dictionary<string, AssetHashInfo>();     //기존 패치 리스트
        private Dictionary<string, AssetHashInfo> m_NewDataList = new Dictionary<string, AssetHashInfo>();     //새로운 패치 리스트
        /// <summary>
        /// Filled once by CompareData with entries whose name is unknown locally, whose file is
        /// missing or whose hash changed. Its count is the target DownLoadAsset waits for.
        /// </summary>
        public Dictionary<string, AssetHashInfo> m_updateList = new Dictionary<string, AssetHashInfo>();      //다운로드 필요한 파일 리스트
        /// <summary>
        /// Holds entries already current plus those verified after download. downloadtest skips any
        /// dequeued name already found here.
        /// </summary>
        Dictionary<string, AssetHashInfo> m_downloadedList = new Dictionary<string, AssetHashInfo>();     //다운로드 받은 파일 리스트
        
        /// <summary>
        /// One progress record shared and mutated by all four workers, and passed to every
        /// callback.
        /// </summary>
        private AssetDownloadInfo m_downInfo = new AssetDownloadInfo();



        /// <summary>
        /// Output of downloadFile. Callers read it right after yielding to that coroutine, so only
        /// one downloadFile should be in flight at a time.
        /// </summary>
        string downloadedString = string.Empty;

        WWWForm noCacheForm;
        /// <summary>
        /// A null body makes each WWW request a GET that still carries the no-cache headers.
        /// </summary>
        byte[] m_rawdata;
        Dictionary<string, string> m_headers;

        /// <summary>
        /// Incremented once per bundle that downloadtest verifies. DownLoadAsset loops until it
        /// equals the update-list count.
        /// </summary>
        public int m_downloadedCnt;
        /// <summary>
        /// Opened in LoadOldPatchList with append off. The saved list is therefore truncated and
        /// rebuilt from current entries and from newly finished downloads.
        /// </summary>
        private StreamWriter swPatchList;
        /// <summary>
        /// Reset to true when each worker starts and set false by any failure in any worker.
        /// </summary>
        public bool isSuccess;
        /// <summary>
        /// Shared by all workers. Coroutines resume one at a time on Unity's main thread, so
        /// Dequeue and Enqueue calls do not interleave.
        /// </summary>
        private Queue<AssetHashInfo> queueList;
        private System.Diagnostics.Stopwatch sw;

        /// <summary>
        /// Zero until DownloadFilelist has parsed the server list.
        /// </summary>
        public int NewDataListCount
        {
            get { return m_NewDataList.Count; }
        }

        //Event Handler
        public Action<AssetDownloadInfo> OnStart;
        /// <summary>
        /// Called from downloadtest while a file transfers, at most once per updateDelay seconds
        /// after the first report.
        /// </summary>
        public Action<AssetDownloadInfo> OnUpdate;
        public Action<AssetDownloadInfo> OnCompleteOnce;
        public Action<AssetDownloadInfo> OnFinish;
        /// <summary>
        /// Receives the raw WWW error text, "TIMEOUT", an exception message or a localized message
        /// for a full disk.
        /// </summary>
        public Action<string> OnDownloadError;

        
        /// <summary>
        /// PatchDate 암호화 값
        /// </summary>
        private string m_NewPatchDate_Encrepted = string.Empty;

        /// <summary>
        /// Sets the environment variable on iOS before the base initialization. It then builds the
        /// no-cache header set and computes the URLs. Any download must wait until this has run,
        /// because m_url is empty before makeUrl.
        /// </summary>
        public override void Init()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
                Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
            base.Init();
            //갱신시 cache all 강제해제. noCache 진행.            
            noCacheForm = new WWWForm();
            // The form's header dictionary is reused as the request headers, and Cache-Control is
            // forced to no-cache whether or not the form already set it.
            noCacheForm.AddField("Cache-Control", "no-cache");
            m_headers = noCacheForm.headers;
            if (m_headers.ContainsKey("Cache-Control"))
                m_headers["Cache-Control"] = "no-cache";
            else
                m_headers.Add("Cache-Control", "no-cache");
            m_rawdata = null;

            makeUrl();
        }
        
        /// <summary>
        /// Clears every callback so no subscriber is called after destruction, then releases the
        /// singleton instance.
        /// </summary>
        void OnDestroy()
        {
            OnStart = null;
            OnUpdate = null;
            OnCompleteOnce = null;
            OnFinish = null;
            OnDownloadError = null;
            ReleaseInstance();
        }

        /// <summary>
        /// 버전별 다른 도메인으로 이동하기 위해 따로 분리.
        /// </summary>
        private void makeUrl()
        {
            // Files end up at domain + fixed folder + "/Latest/" + platform name + "/" + relative
            // path, so the list is fetched from .../Latest/<platform>/PatchInfo/PatchList.bhd.
            m_domain = GetURLFromTargetServer.CDN();

            m_domain += "noblesse";
            m_version = "Latest";
            m_platformType = Utility.GetPlatformName();
            m_FileListUrl = "PatchInfo/PatchList.bhd";
            m_PatchDateUrl = "PatchInfo/PatchDate.bhd";
            m_url = Util.CombineString(m_domain, "/", m_version, "/", m_platformType);
        }

        /// <summary>
        /// PatchDate 받기
        /// </summary>
        /// <returns></returns>
        public IEnumerator DownloadPatchDate()
        {
            // If the download fails, downloadFile shows an exit popup and never finishes, so the
            // code below runs only with a freshly downloaded string.
            yield return StartCoroutine(downloadFile(m_PatchDateUrl));
            
            string filePath = DebUtil.CombinePath(Util.persistentDataPath, m_PatchDateUrl);
            // Makes sure the folder for the local date file exists. The file itself is written at
            // the end of DownLoadAsset.
            DebUtil.CreateDirectoryFromFileName(filePath);

            // The encrypted text is kept so it can be written back unchanged once every bundle is
            // in place.
            m_NewPatchDate_Encrepted = downloadedString;
            m_NewPatchDate = SecurityManager.Decrypt(AssetBundleDefine.key, m_NewPatchDate_Encrepted);

            yield return StartCoroutine(LoadOldPatchDate());
        }

        /// <summary>
        /// 기존 패치 정보 가져오기.
        /// </summary>
        /// <returns></returns>
        public IEnumerator LoadOldPatchDate()
        {
            // The local date comes from the first line of the date file. If that file is missing
            // or empty, LoadOldPatchList reads the saved list instead and takes the date from the
            // first line of that file.
            string filePath = DebUtil.CombinePath(Util.persistentDataPath, m_PatchDateUrl);
            if (System.IO.File.Exists(filePath))
            {
                var linesArray = System.IO.File.ReadAllLines(filePath);
                if (linesArray.Length > 0)
                    m_OldPatchDate = SecurityManager.Decrypt(AssetBundleDefine.key, linesArray[0]);
                else
                    LoadOldPatchList();
            }
            else
                LoadOldPatchList();

            // If the dates match, the list is not downloaded, m_updateList stays empty and
            // DownLoadAsset has nothing to fetch.
            if (m_OldPatchDate != m_NewPatchDate)
                yield return StartCoroutine(DownloadFilelist());
        }

        /// <summary>
        /// 패치 리스트 받기
        /// </summary>
        /// <returns></returns>
        public IEnumerator DownloadFilelist()
        {
            // Skips everything once the list is parsed, which prevents a second download and a
            // second comparison.
            if (m_NewDataList.Count > 0)
                yield break;            

            yield return StartCoroutine(downloadFile(m_FileListUrl));
            
            string filePath = DebUtil.CombinePath(Util.persistentDataPath, m_FileListUrl);
            DebUtil.CreateDirectoryFromFileName(filePath);

            // downloadFile has already removed '\r', so each piece is one encrypted entry. Blank
            // or undecryptable pieces become null below and are skipped.
            string[] lines = downloadedString.Split('\n');
            string packagesPath = DebUtil.CombinePath(Util.persistentDataPath, "Packages");

            for (int i = 0; i < lines.Length; i++)
            {
                var encrypedString = lines[i];
                var hashInfo = decryptStringToHashInfo(encrypedString);
                if (hashInfo == null)
                    continue;
                // Rejects any name that resolves outside Packages. For example, "../x" resolves to
                // a path next to Packages and fails the prefix test in IsInsideFolder.
                if (!IsInsideFolder(packagesPath, DebUtil.CombinePath(packagesPath, hashInfo.m_AssetBundleName)))
                {
                    UtilityExt.LogError(("invalid bundle name : " + hashInfo.m_AssetBundleName));
                    continue;
                }
                // On duplicate names the first entry wins; later ones are only logged.
                if (m_NewDataList.ContainsKey(hashInfo.m_AssetBundleName))
                    UtilityExt.Log(("m_NewDataList is contain : " + hashInfo.m_AssetBundleName));
                else
                    m_NewDataList.Add(hashInfo.m_AssetBundleName, hashInfo);
            }

            // CompareData adds to m_updateList and m_downloadedList with Add, which throws on a
            // repeated key, so it must run at most once per instance.
            if (!isCompared)
            {
                isCompared = true;
                CompareData();
            }
        }

        /// <summary>
        /// 파일 다운로드
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        IEnumerator downloadFile(string filePath)
        {
            // The same no-cache query is appended to every path.
            string path = m_url + "/" + filePath;

            WWW m_www = new WWW(path + noCashGet, m_rawdata, m_headers);

            //timeout check
            bool isTimeOut = false;
            float elapsedTime = 0.0f;
            // elapsedTime adds up frame times. After 15 s it samples progress, waits 5 s and
            // samples again. Any gain resets the clock, while no gain ends the wait, so a fully
            // stalled transfer is dropped after about 20 s.
            while (!m_www.isDone && !isTimeOut)
            {
                elapsedTime += Time.deltaTime;
                if (elapsedTime >= m_downTimeOut)
                {
                    double before = m_www.progress;
                    yield return new WaitForSeconds(m_downTimeWait);
                    double after = m_www.progress;
                    
                    if (before < after)
                        elapsedTime = 0.0f;
                    else
                        isTimeOut = true;
                }
                yield return new WaitForEndOfFrame();
            }

            // Any error, an empty body or a timeout leads to a popup whose button exits the game.
            if (!string.IsNullOrEmpty(m_www.error) || m_www.bytes.Length <= 0 || isTimeOut)
            {
                UtilityExt.LogError(("failed download data : " + m_www.error + ", " + m_www.bytes));
                Debuger.Log(path);

                NativeManager.sharedInstance().ShowPopup("ERROR", LanguageManager.GetText("DefaultLocal_79"),
                    () =>
                    {
                        WorldData.ExitGame();
                    });

                // Goes no further: the popup's OK exits the game.
                while (true)
                    yield return null;
            }

            downloadedString = m_www.text;
            // Strips '\r' so that splitting on '\n' gives lines without a trailing carriage
            // return, whatever line endings the server used.
            if( downloadedString.Contains("\r")== true)
            {
                downloadedString = downloadedString.Replace("\r", string.Empty);
            }

            // Releases the request once its text has been copied out.
            m_www.Dispose();

            yield break;
        }
		

        /// <summary>
        /// 기존 패치 리스트 다시 읽기. 만약 리스트가 없다면 새로 생성.
        /// </summary>
        private void LoadOldPatchList()
        {
            // Runs its body at most until the old list holds entries. CompareData calls it again,
            // and that second call then falls through to reuse the already-open writer.
            if (m_oldDataList.Count > 0)
                return;

            string filePath = DebUtil.CombinePath(Util.persistentDataPath, m_FileListUrl);

            try
            {
                if (System.IO.File.Exists(filePath))
                {
					
                    var linesArray = System.IO.File.ReadAllLines(filePath);
                    // An empty file leaves m_OldPatchDate unchanged and opens the writer at once.
                    if (linesArray == null || linesArray.Length == 0)
                    {
                        if (swPatchList == null)
                        {
                            //파일이 비여있으면 파일 쓰기 모드로.
                            swPatchList = new System.IO.StreamWriter(filePath, false);
                        }
                        return;
                    }

                    // The whole file is read into memory before the writer opens it with append
                    // off, which truncates it. The reading therefore has to come first.
                    var lines = linesArray.ToList<string>();
                    m_OldPatchDate = SecurityManager.Decrypt(AssetBundleDefine.key, lines[0]);
                    
                    for (int i = 0; i < lines.Count; i++)
                    {
                        string encrypedString = lines[i];

                        var hashInfo = decryptStringToHashInfo(encrypedString);
                        if (hashInfo == null)
                            continue;

                        //기존 패치리스트 Dictionary로 생성.
                        if (m_oldDataList.ContainsKey(hashInfo.m_AssetBundleName) == true)
                            continue;
                        else
                            m_oldDataList.Add(hashInfo.m_AssetBundleName, hashInfo);
                    }
                }
            }
            catch(System.IO.IOException e)
            {
                Debuger.LogError(e.Message);
            }

            // The writer is created at most once, so a later call leaves the open stream and its
            // position untouched.
            if (swPatchList == null)
            {
                swPatchList = new System.IO.StreamWriter(filePath, false);
            }
        }



		#region // -------- Make File

        /// <summary>
        /// 암호화된 문자열 복호화 하기.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private AssetHashInfo decryptStringToHashInfo(string str)
        {
            // Returns null when decryption throws, gives empty text or the text has no '#'.
            // Otherwise it expects name#hash#size#assets with an optional #bundleHash. For
            // example, "a/b#h1#2048#x,y#bh" gives name "a/b", hash "h1", size 2048, assets [x, y]
            // and BundleHash "bh".
            AssetHashInfo hashInfo = null;
            string decrepted = null;
            try
            {
                decrepted = SecurityManager.Decrypt(AssetBundleDefine.key, str);
            }
            catch (Exception e)
            {
                Debuger.Log(e.Message);
                return hashInfo;
            }

            if (string.IsNullOrEmpty(decrepted) == true)
                return hashInfo;

            bool contains = decrepted.Contains('#');
            if (!contains)
                return hashInfo;

            var result = decrepted.Split('#').ToList();

            hashInfo = new AssetHashInfo();
            hashInfo.m_AssetBundleName = result[0];                // 파일명
            hashInfo.hash = result[1];                             // 해쉬코드
            hashInfo.fileSize = double.Parse(result[2]);           // 파일 사이즈
            // Manifest entries do not read the comma-separated asset field, so their m_AssetList
            // is left as AssetHashInfo initializes it.
            if (decrepted.Contains(".manifest") == false)
                hashInfo.m_AssetList = new List<string>(result[3].Split(','));         // 해당 번들 조각들의 리스트
            
            if (result.Count > 4)
                hashInfo.BundleHash = result[4];

            // The original encrypted line is kept so it can be written back to the local list byte
            // for byte.
            hashInfo.encryptedData = str;

            return hashInfo;
        }

        /// <summary>
        /// HashInfo를 암호화하여 문자열로 반환.
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private string encryptHashInfoToString(AssetHashInfo info)
        {
            // Returns an empty string when info is null or encryption throws. The text encrypted
            // is whatever AssetHashInfo.ToString produces.
            string str = string.Empty;
            try
            {
                if (info != null)
                    str = SecurityManager.Encrypt(AssetBundleDefine.key, info.ToString());
            }
            catch (Exception e)
            {
                Debuger.Log(e.Message);
            }

            return str;
        }
		#endregion

        /// <summary>
        /// Set by DownloadFilelist just before the one call to CompareData.
        /// </summary>
        bool isCompared = false;

        // 리스트 비교하기
        void CompareData()
        {
            string DataPath = DebUtil.CombinePath(Util.persistentDataPath, "Packages");
            // The Packages folder must exist before downloads write into it.
            CreateDirectory(DataPath);
            
			//기존 리스트 다시 읽기
            LoadOldPatchList();
            
            bool isNewPatchDate = true;
            if (m_OldPatchDate.Equals(m_NewPatchDate))
                isNewPatchDate = false;

            bool isUpdate = false;

            // An entry needs download if its name is new, its file is missing or its stored hash
            // differs. Otherwise it counts as done, and its line is written at once, because the
            // list file was truncated when the writer opened.
            foreach (var pair in m_NewDataList)
            {
                isUpdate = false;

                AssetHashInfo newAssetInfo = pair.Value;
                if (m_oldDataList.ContainsKey(newAssetInfo.m_AssetBundleName))
                {
                    string path = DebUtil.CombinePath(DataPath, newAssetInfo.m_AssetBundleName);

                    // # 에셋 bundle 파일이 존재하지 않으면 다운로드가 필요해요.
                    if (!System.IO.File.Exists(path))
                        isUpdate = true;
                    else
                    {
                        // # 파일이 존재하고 버전이 다르면 다운로드가 필요해요.
                        if (!m_oldDataList[newAssetInfo.m_AssetBundleName].hash.Equals(newAssetInfo.hash))
                            isUpdate = true;
                    }
                }
                else
                {
                    //다운로드 해야하는 파일.
                    isUpdate = true;
                }

                if (isUpdate)
                {
                    //# 개별 에셋 정보를 업데이트 리스트에 추가해요.
                    m_updateList.Add(newAssetInfo.m_AssetBundleName, newAssetInfo);
                }
                else
                {                    
                    //다운로드 리스트에 이미 있음.
                    m_downloadedList.Add(newAssetInfo.m_AssetBundleName, newAssetInfo);
                    #region //file list write
                    swPatchList.WriteLine(newAssetInfo.encryptedData);
                    //파일 다운로드 안했지만 계산에는 포함시킴.
                    m_downInfo.DownloadedSize += newAssetInfo.fileSize;
                    #endregion
                }

                // maxSize totals every listed file. For example, files of 100 and 200 with the 200
                // current give maxSize 300 and DownloadedSize 200 at this point.
                m_downInfo.maxSize += newAssetInfo.fileSize;
            }

            #region //삭제됐을 수 있는 파일 제거

            // Names in the old list that the server no longer lists are gathered first, because
            // m_oldDataList cannot be changed while it is being enumerated.
            List<string> removed_data_list = new List<string>();

            foreach (var pair in m_oldDataList)
            {
                //기존에 있었던 파일.
                AssetHashInfo oldAssetInfo = pair.Value;

                if (!m_NewDataList.ContainsKey(oldAssetInfo.m_AssetBundleName))
                {
                    removed_data_list.Add(oldAssetInfo.m_AssetBundleName);
                }
            }

            for (int i = 0; i < removed_data_list.Count; ++i)
            {
                string path = DebUtil.CombinePath(DataPath, removed_data_list[i]);

                //제거. File.Delete가 폴 더가 포함되면 exception.
                if (IsInsideFolder(DataPath, path) && System.IO.File.Exists(path))
                {
                    UtilityExt.Log("Success : " + removed_data_list[i]);
                    System.IO.File.Delete(path);
                }
				
                m_oldDataList.Remove(removed_data_list[i]);
            }
            #endregion
            
            // With an unchanged date, the counter starts at the number of already-current files.
            // With a new date, the progress sizes count only files still to fetch; in the example
            // above that gives maxSize 100 and DownloadedSize 0.
            if (!isNewPatchDate)
            {
                //다운로드 갯수
                m_downloadedCnt = m_NewDataList.Count - m_updateList.Count;
            }
            else
            {

                m_downInfo.maxSize = 0;
                m_downInfo.DownloadedSize = 0;

                foreach(KeyValuePair<string, AssetHashInfo> data in m_updateList)
                {
                    m_downInfo.maxSize += data.Value.fileSize;  //처음부터 다운로드 하는 것.
                }
            }

            try
            {
                // Pushes the lines for current entries to disk. An IO failure here shows the exit
                // popup used elsewhere for a full disk, while other exceptions are only reported.
                swPatchList.Flush();
            }
            catch (System.IO.IOException e)
            {
                Singleton<SDKManager>.Instance.LogHandledException(e);
                NativeManager.sharedInstance().ShowPopup("ERROR", LanguageManager.GetText("DefaultLocal_65"),
                    () =>
                    {
                        WorldData.ExitGame();
                    });
            }
            catch (Exception e)
            {
                Singleton<SDKManager>.Instance.LogHandledException(e);
            }
        }

        public IEnumerator DownLoadAsset()
        {
            // The stopwatch starts on the first call only and measures the whole download phase.
            if (sw == null)
            {
                sw = new System.Diagnostics.Stopwatch();
                sw.Start();
            }
            Dictionary<string, AssetHashInfo>.Enumerator em = m_updateList.GetEnumerator();
            // The queue is a snapshot of the update list that the four workers share. A failed
            // file is put back on it for another try.
            queueList = new Queue<AssetHashInfo>(m_updateList.Values);
            // Starts four workers one frame apart. Each dequeues until the queue is empty or it
            // stops on an error.
            for (int i = 0; i < 4; i++)
            {
                StartCoroutine(downloadtest());
                yield return new WaitForEndOfFrame();
            }

            // Polls every three frames. A worker that stops on an error requeues its file but does
            // not finish it, so this loop keeps waiting until the count is reached.
            while (m_downloadedCnt != m_updateList.Count)
            {
                yield return new WaitForEndOfFrame();
                yield return new WaitForEndOfFrame();
                yield return new WaitForEndOfFrame();
            }

            //최신 패치리스트 받기
            //현재 패치 날짜 저장
            string fileDatePath = DebUtil.CombinePath(Util.persistentDataPath, m_PatchDateUrl);
            // The encrypted date is written back unchanged, so the next LoadOldPatchDate decrypts
            // the same value and skips the list download.
            System.IO.StreamWriter swPatchDate = new System.IO.StreamWriter(fileDatePath);
            swPatchDate.Write(m_NewPatchDate_Encrepted);
            swPatchDate.Flush();
            swPatchDate.Close();

            //패치 리스트 파일 작성 중지
            swPatchList.Flush();
            // Closing the writer ends the rebuilt list. Nothing in this class reopens it, because
            // swPatchList is no longer null.
            swPatchList.Close();

            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();

            sw.Stop();
            Debuger.Log("****All Load : " + sw.ElapsedMilliseconds + "ms");
            m_downInfo.ElapsedMilliseconds = sw.ElapsedMilliseconds;
            // Average rate is total size per second. For example, 3,000,000 over 1,500 ms gives
            // 2,000,000.
            m_downInfo.averageSpeed = m_downInfo.DownloadedSize / (double)m_downInfo.ElapsedMilliseconds * 1000;

            if (OnFinish != null)
                OnFinish.Invoke(m_downInfo);
        }

        /// <summary>
        /// Queue에 관리하는 list 다운로드.
        /// </summary>
        /// <returns></returns>
        IEnumerator downloadtest()
        {
            // maxCnt is the number still to fetch plus those already counted as done.
            isSuccess = true;
            m_downInfo.maxCnt = m_updateList.Count + m_downloadedCnt;

            string DataPath = DebUtil.CombinePath(Util.persistentDataPath, "Packages");

            bool isTimeOut = false;

            float elapsedTime = 0;
            float lastUpdateTime = 0;
            double curSize = 0;

            System.Diagnostics.Stopwatch sw2 = new System.Diagnostics.Stopwatch();

            while (true)
            {
                if (queueList.Count == 0)
                    break;

                AssetHashInfo info = queueList.Dequeue();
                string filePath = info.m_AssetBundleName;

                // A name already verified, for example one requeued after another worker finished
                // it, is dropped without a request.
                if (m_downloadedList.ContainsKey(filePath) == true)
                {
                    continue;
                }
                else
                {
                    sw2.Reset();
                    sw2.Start();
                    string path = m_url + "/" + filePath.Replace(" ", "%20");

                    // Non-manifest bundles are requested with a ".nbassets" suffix but saved under
                    // the bare name.
                    string extentions = ".nbassets";
                    if (filePath.Contains(".manifest"))
                        extentions = string.Empty;

                    // Waits until Unity's cache system is ready before starting the request.
                    while (!Caching.ready)
                        yield return null;

                    WWW m_www = new WWW(path + extentions + noCashGet, m_rawdata, m_headers);
                    m_downInfo.nowCnt = m_downloadedCnt + 1;
                    m_downInfo.downName = filePath;
                    m_downInfo.curSize = 0;

                    isTimeOut = false;
                    elapsedTime = 0.0f;
                    lastUpdateTime = 0;
                    curSize = 0;
                    // Uses the same 15 s plus 5 s stall check as downloadFile.
                    while (!m_www.isDone && !isTimeOut)
                    {
                        elapsedTime += Time.deltaTime;
                        if (elapsedTime >= m_downTimeOut)
                        {
                            double before = m_www.progress;
                            yield return new WaitForSeconds(m_downTimeWait);
                            if (before < m_www.progress)
                                elapsedTime = 0.0f;
                            else
                                isTimeOut = true;
                        }

                        // The first pass always reports, because lastUpdateTime is 0. After that
                        // it reports at most every 0.25 s of real time. curSize scales progress by
                        // the listed size, for example 0.4 × 2048 = 819.2.
                        if (lastUpdateTime.Equals(0) || (Time.realtimeSinceStartup - lastUpdateTime) > updateDelay)
                        {
                            m_downInfo.per = m_www.progress;
                            m_downInfo.curSize = m_www.progress * info.fileSize;
                            OnUpdate(m_downInfo);

                            lastUpdateTime = Time.realtimeSinceStartup;
                        }
                        yield return new WaitForEndOfFrame();
                    }

                    // A failed transfer goes back on the queue unless it is already there, and the
                    // error count rises.
                    if (!string.IsNullOrEmpty(m_www.error) || isTimeOut)
                    {
                        if (queueList.Contains(info) == false)
                            //다시 다운로드
                            queueList.Enqueue(info);
                        m_downInfo.errorCnt++;
                        var error = (string.IsNullOrEmpty(m_www.error)) ? "TIMEOUT" : m_www.error;

                        // An "already in use" error waits three frames and then continues with the
                        // next queued item. Any other error is reported and ends only this worker.
                        if (error.Contains("already in use"))
                        {
                            yield return new WaitForEndOfFrame();
                            yield return new WaitForEndOfFrame();
                            yield return new WaitForEndOfFrame();

                            //다시 다운로드
                            continue;
                        }

                        Debuger.LogError(info.m_AssetBundleName + ", m_www.error : " + error);
                        isSuccess = false;

                        OnDownloadError(error);
                        yield break;
                    }

                    string savePath = DebUtil.CombinePath(DataPath, filePath);
                    try
                    {
                        // Clears whatever occupies the target: a file where the parent folder
                        // should be, an old copy of the file, or a folder with the same name. Only
                        // then does it write the bytes.
                        if (System.IO.File.Exists(Path.GetDirectoryName(savePath)))
                            System.IO.File.Delete(Path.GetDirectoryName(savePath));
                        if (System.IO.File.Exists(savePath))
                            System.IO.File.Delete(savePath);
                        DebUtil.CreateDirectoryFromFileName(savePath);
                        if (Directory.Exists(savePath))
                            DeleteDirectory(savePath);

                        System.IO.File.WriteAllBytes(savePath, m_www.bytes);
                    }
                    catch (Exception e)
                    {
                        // A write failure requeues the file, reports the message and ends this
                        // worker.
                        if (queueList.Contains(info) == false)
                            //다시 다운로드
                            queueList.Enqueue(info);

                        isSuccess = false;
                        m_downInfo.errorCnt++;

                        string error = e.Message;
                        OnDownloadError(error);

                        break;
                    }
                    
					//파일 사이즈 검사
                    System.IO.FileInfo fi = new System.IO.FileInfo(savePath);
                    long len = fi.Length;
                    // Accepts the file only if its length on disk equals the listed size. A
                    // mismatch requeues it and ends this worker.
                    if (len == m_NewDataList[filePath].fileSize)
                    {
                        // The counter rises once per name, even if the same file is saved twice.
                        if (m_downloadedList.ContainsKey(info.m_AssetBundleName) == false)
                        {
                            //# 업데이트 할 리스트에 포함.
                            m_downloadedList.Add(info.m_AssetBundleName, info);

                            ++m_downloadedCnt;
                        }

                        //리스트에 추가
                        if (m_oldDataList.ContainsKey(filePath) == true)
                            m_oldDataList[filePath] = m_NewDataList[filePath];
                        else
                            m_oldDataList.Add(filePath, m_NewDataList[filePath]);

                        try
                        {
                            // The line is flushed immediately, so the saved list holds each
                            // finished file even if the process stops before the end.
                            swPatchList.WriteLine(m_NewDataList[filePath].encryptedData);
                            swPatchList.Flush();
                        }
                        catch (Exception e)
                        {
                            Debuger.LogError("file download error : " + filePath + "," + e.Message);
                            if (queueList.Contains(info) == false)
                                //다시 다운로드
                                queueList.Enqueue(info);

                            isSuccess = false;
                            m_downInfo.errorCnt++;

                            string error = e.Message;
                            // Messages containing "full" are swapped for the localized disk-full
                            // text.
                            if (error.Contains("full"))
                                error = LanguageManager.GetText("DefaultLocal_65");

                            OnDownloadError(error);

                            break;
                        }

                        // Per-file rate is size per second. For example, 2048 in 512 ms gives
                        // 4000.
                        m_downInfo.Speed = (double)info.fileSize / (double)sw2.ElapsedMilliseconds * 1000;
                        m_downInfo.DownloadedSize += (double)info.fileSize;

                        // Leaves as soon as the queue is empty, without waiting another frame.
                        if (queueList.Count == 0)
                            break;
                    }
                    else
                    {
                        if (queueList.Contains(info) == false)
                            //다시 다운로드
                            queueList.Enqueue(info);

                        isSuccess = false;
                        m_downInfo.errorCnt++;

                        OnDownloadError("file size error : " + filePath);

                        break;
                    }

                    sw2.Stop();

                    m_www.Dispose();
                    m_www = null;
                }
                yield return new WaitForEndOfFrame();
            }
            
        }

		/// <summary>
		/// Clears each file's attributes so read-only files can be deleted, recurses into
		/// subfolders and then removes the emptied folder non-recursively.
		/// </summary>
		public static void DeleteDirectory(string target_dir)
        {
			string[] files = Directory.GetFiles(target_dir);
			string[] dirs = Directory.GetDirectories(target_dir);
		 
			foreach (string file in files)
			{
				File.SetAttributes(file, FileAttributes.Normal);
				File.Delete(file);
			}
		 
			foreach (string dir in dirs)
			{
				DeleteDirectory(dir);
			}
		 
			if( Directory.Exists(target_dir) == true )
			Directory.Delete(target_dir, false);
		}

        private void CreateDirectory(string path)
        {
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
        }

        /// <summary>
        /// The base folder is normalized to end with exactly one separator, so "…/Packages2/x" is
        /// not taken as inside "…/Packages". Any exception from GetFullPath, such as one caused by
        /// invalid characters, returns false.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string path)
        {
            try
            {
                string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.Ordinal);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
