/*
 * Builds a patch list for one platform's bundle folder. It reads bundle names from the platform
 * manifest file and adds the platform bundle and its manifest. It then records each file's MD5,
 * size, asset names and bundle hash, and adds every .mp4 under MovieAsset. The entries are sorted
 * and written as matching plaintext and encrypted lines, followed by a build timestamp. Make has
 * to run its three steps in order, because each one fills the list that the next one reads; both
 * lists persist across calls.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AssetBundles;
using System.Text.RegularExpressions;
using System;

public class BH_PatchMaker
{
    #region variable

    List<string> m_FileNames = new List<string>();
    List<AssetHashInfo> m_bundleList = new List<AssetHashInfo>();

    /// <summary>
    /// Key passed to SecurityManager.Encrypt for every line of the .bhd files.
    /// </summary>
    string m_SecurytiKey = AssetBundleDefine.key;

    /// <summary>
    /// Compares s2 to s1, so the sort is descending by name: "ui" is placed before "char".
    /// </summary>
    static Comparison<AssetHashInfo> hz = delegate(AssetHashInfo s1, AssetHashInfo s2)
    {
        return s2.m_AssetBundleName.CompareTo(s1.m_AssetBundleName);
    };

    #endregion

    public BH_PatchMaker()
    {

    }

    /// <summary>
    /// Order matters: names feed hashing, and hashing fills the list that SavePatchList writes.
    /// </summary>
    public void Make(RuntimePlatform target, AssetBundleManifest manifest)
    {

        GetManifest(target);
        GetHashInfo(target, manifest);
        SavePatchList(target);
    }

    private void GetManifest(RuntimePlatform target)
    {

        string platformName = AssetBundles.Utility.GetPlatformForAssetBundles(target);

        if (!Directory.Exists(UtilityExt.GetBundleRootPath(target)))
            Directory.CreateDirectory(UtilityExt.GetBundleRootPath(target));

        // For a platform name P this is <root>/P.manifest, the text manifest written next to the
        // platform bundle.
        string manifestPath = UtilityExt.GetBundleRootPath(target) + "/" + platformName + ".manifest";
        FileInfo fi = new FileInfo(manifestPath);
        // On a missing manifest no names are gathered, not even the platform entries, but movies
        // are still listed and the files are still written.
        if (!fi.Exists)
        {
            UtilityExt.LogError("manifest not found");
            return;
        }

        List<string> lines = File.ReadAllLines(manifestPath).ToList<string>();
        foreach (var data in lines)
        {
            if (data.Contains("Name: "))
            {
                // A line "  Name: ui_main" splits into "  " and "ui_main"; only the part after the
                // first marker is kept.
                string[] s = Regex.Split(data, "Name: ");
                string bundle = s[1];

                if (!string.IsNullOrEmpty(bundle))
                    m_FileNames.Add(bundle);
            }
        }
        
        // The platform bundle and its text manifest are listed too, so clients can fetch them like
        // any bundle.
        m_FileNames.Add(platformName);
        m_FileNames.Add(platformName + ".manifest");
    }

    private void GetHashInfo(RuntimePlatform target, AssetBundleManifest manifest)
    {

        /* 해쉬 코드를 뽑아내자! */
        foreach (var file in m_FileNames)
        {
            string fullPath = UtilityExt.GetBundleRootPath(target) + "/" + file;
            FileInfo fi = new FileInfo(fullPath);
            if (fi == null)
            {
                UtilityExt.LogError("file not found!" + file);
            }

            /* Hash 를 뽑아내고 */
            string hashcode = MD5Hash.GetInstance().GetHashCode(fullPath);

            AssetHashInfo info = new AssetHashInfo();
            info.m_AssetList = UtilityExt.getPrefabsName(fullPath);
            if (manifest != null)
            {
                // Manifest text files take their own MD5 as BundleHash, and bundles take the hash
                // Unity recorded at build. With a null manifest, BundleHash stays unset.
                if (fullPath.Contains(".manifest") == true)
                    info.BundleHash = hashcode;
                else
                    info.BundleHash = manifest.GetAssetBundleHash(file).ToString();
            }
            info.hash = hashcode;
            info.m_AssetBundleName = file;
            // Length throws if the file is absent, so a name listed in the manifest but missing on
            // disk stops the build here.
            info.fileSize = fi.Length;
            m_bundleList.Add(info);
        }

        // GetFiles throws if the MovieAsset folder does not exist, so that folder must be present
        // under the root.
        string[] conents = Directory.GetFiles(UtilityExt.GetBundleRootPath(target) + "/MovieAsset",
            "*.mp4", System.IO.SearchOption.AllDirectories);

        foreach (var file in conents)
        {
            string hashcode = MD5Hash.GetInstance().GetHashCode(file);
            FileInfo fi = new FileInfo(file);
            AssetHashInfo info = new AssetHashInfo();
            info.hash = hashcode;
            // Names are kept relative to the bundle root, matching the bundle entries. Movies get
            // no asset list, and their MD5 serves as both hashes.
            info.m_AssetBundleName = "MovieAsset/" + Path.GetFileName(file);
            info.fileSize = fi.Length;
            info.BundleHash = hashcode;
            m_bundleList.Add(info);
        }
               
        //해당 방식으로 정렬해서 사용
        m_bundleList.Sort(hz);
    }

    private void SavePatchList(RuntimePlatform target)
    {

        string savePath = UtilityExt.GetBundleRootPath(target) + "/PatchInfo/";
        
        if (!Directory.Exists(savePath))
            Directory.CreateDirectory(savePath);

        using (StreamWriter sw2 = File.CreateText(savePath + "PatchList.txt"))
        {
            using (StreamWriter sw = File.CreateText(savePath + "PatchList.bhd"))
            {
                
                // Each entry's text goes to both files in the same order, so line i of the .txt is
                // the plaintext of line i of the .bhd.
                for (int i = 0; i < m_bundleList.Count; i++)
                {
                    var info = m_bundleList[i];
                    string str = info.ToString();
                    
                    sw.WriteLine(SecurityManager.Encrypt(m_SecurytiKey, str));
                    sw2.WriteLine(str);
                }
                sw.Close();
                sw2.Close();
            }
        }
        using (StreamWriter sw2 = File.CreateText(savePath + "PatchDate.txt"))
        {
            using (StreamWriter sw = File.CreateText(savePath + "PatchDate.bhd"))
            {
                // Local time as month/day/two-digit year with a 24-hour clock, stored plain and
                // encrypted like the list.
                string currentDate = DateTime.Now.ToString("MM/dd/yy HH:mm:ss");
                sw.WriteLine(SecurityManager.Encrypt(m_SecurytiKey, currentDate));
                sw2.WriteLine(currentDate);

                sw.Close();
                sw2.Close();
            }
        }
    }
}
