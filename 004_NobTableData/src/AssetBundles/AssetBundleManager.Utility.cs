/*
 * Static helpers for asset bundle tooling: reading the asset names inside a bundle file, walking
 * directory trees, building the platform bundle folder path, creating parent folders for a file
 * path, re-binding material shaders by name, and debug logging. The methods share no state except
 * the debug flag that the four logging overloads read, and none of them must be called in a set
 * order.
 */
namespace AssetBundles
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using UnityEngine;
    using System;

    public class UtilityExt
    {
        /// <summary>
        /// Together with BuildDefine.isDebugMode this gates every Log and LogError overload, and
        /// both must be true for anything to print.
        /// </summary>
        private static bool isShowDebug = false;        

        /// <summary>
        /// Returns the asset names in a non-scene bundle file, each with its first space removed. A
        /// manifest path, a null load result or a scene bundle gives an empty list, and load errors
        /// are logged and rethrown.
        /// </summary>
        public static List<string> getPrefabsName(string fullName)
        {
            List<string> singlelist = new List<string>();
            if (fullName.Contains(".manifest"))
            {
                return singlelist;
            }

            AssetBundle ab = null;
            try
            {
                ab = AssetBundle.LoadFromFile(fullName);
            }
            catch (Exception ex)
            {
                Debug.Log(ex.Message);
                throw;
            }


            if (null == ab)
            {
                Debug.Log("bundle is null : " + fullName);
                return singlelist;
            }


            try
            {
                // A bundle with scene paths counts as a scene bundle and adds no names.
                if (ab.GetAllScenePaths().Length == 0)
                {
                    //씬파일이 아니고 에셋번들 파일
                    //내부에 있는 모든 에셋 로드
                    UnityEngine.Object[] assets = ab.LoadAllAssets();
                    
                    string str = string.Empty;
                    foreach (UnityEngine.Object a in assets)
                    {
                        if (null == a)
                            continue;
                        str = a.name;

                        // Only the first space is removed, so "Hero Idle 2" becomes "HeroIdle 2".
                        if (str.ToList().Contains(' '))
                        {
                            str = str.Remove(str.IndexOf(' '), 1);
                        }

                        singlelist.Add(str);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Log(ex.Message);
                throw;
            }

            // Passing true also unloads the assets loaded above, leaving only their names in the
            // list.
            ab.Unload(true);

            return singlelist;
        }

        /// <summary>
        /// Works depth-first and adds each directory before its subdirectories, so the given path
        /// is always the first entry added.
        /// </summary>
        public static void GetAllDirectories(string path, ref ArrayList directories)
        {
            DirectoryInfo dir = new DirectoryInfo(path);
            directories.Add(dir);

            foreach (DirectoryInfo subDir in dir.GetDirectories())
            {
                GetAllDirectories(subDir.FullName, ref directories);
            }
        }

        /// <summary>
        ///  target : iOS, Android, windwos 
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static string GetBundleRootPath(RuntimePlatform target)
        {
            // The result is the working directory, then AssetBundles, then the folder name that
            // Utility.GetPlatformForAssetBundles returns for the target.
            return Path.Combine(System.Environment.CurrentDirectory, Path.Combine("AssetBundles", Utility.GetPlatformForAssetBundles(target)));
        }

        public static void MakeFolderFromFilePath(string str)
        {
            /// mkdir : make folder from file path 
            string strDir = string.Empty;

            string[] mms = str.Split('/');
            // The last segment is treated as the file name and skipped, so "a/b/c.txt" creates
            // "a/" and then "a/b/". Only '/' separates segments.
            for (int i = 0; i < mms.Length - 1; i++)
            {
                strDir = strDir + mms[i] + "/";
                if (false == Directory.Exists(strDir))
                {
                    Directory.CreateDirectory(strDir);
                    Debuger.Log("CreateDirectory_MakeFolderFromFilePath : " + strDir + "," + str);
                }
            } 
        }

        public static void ReAssignShader(GameObject obj)
        {
            if (null == obj)
            {
                Debuger.Log("not found object");
                return;
            }

            // shader iput은 object안에 속한 모든 render 포함
            var renders = obj.transform.GetComponentsInChildren<Renderer>(true);

            foreach (var render in renders)
            {
                if (render.materials != null)
                {
                    foreach (var mat in render.materials)
                    {
                        ReAssignShader(mat);
                    }
                }
            }
        }

        public static void ReAssignShader(Material mat)
        {
            if (null != mat)
            {
                var name = mat.shader.name;
                // Replaces the material's shader with the one that Shader.Find returns for the
                // same name.
                mat.shader = Shader.Find(name);
            }
        }

        public static void Log(object message)
        {
            if (BuildDefine.isDebugMode)
            {
                if (isShowDebug)
                {
                    Debuger.Log("##AB##" + message);
                }
            }
        }

        public static void Log(object message, UnityEngine.Object context)
        {
            if (BuildDefine.isDebugMode)
            {
                if (isShowDebug)
                {
                    Debuger.Log("##AB##" + message, context);
                }
            }
        }

        public static void LogError(object message)
        {
            if (BuildDefine.isDebugMode)
            {
                if (isShowDebug)
                {
                    Debuger.LogError("##AB##" + message);
                }
            }
        }

        public static void LogError(object message, UnityEngine.Object context)
        {
            if (BuildDefine.isDebugMode)
            {
                if (isShowDebug)
                {
                    Debuger.Log("##AB##" + message,context);
                }
            }
        }

    }
}
