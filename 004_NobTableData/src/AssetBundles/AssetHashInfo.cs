/*
 * Per-bundle record of the bundle name, its hashes, file size and contained asset names, written
 * out as one '#'-separated line.
 */
namespace AssetBundles
{
    using UnityEngine;
    using System.Collections.Generic;

    public sealed class AssetHashInfo
    {
        public string m_AssetBundleName;
        public List<string> m_AssetList = new List<string>();
        public string hash;
        public string BundleHash;
        public double fileSize;
        public string encryptedData;

        /// <summary>
        /// The order is name#hash#size#assets#BundleHash, with assets joined by commas, and
        /// encryptedData is left out.
        /// </summary>
        public string ToString()
        {
            return Util.CombineString(new string[] { m_AssetBundleName, "#", hash, "#", fileSize.ToString(), "#", string.Join(",", m_AssetList.ToArray()), "#", BundleHash });
        }
    }
}
