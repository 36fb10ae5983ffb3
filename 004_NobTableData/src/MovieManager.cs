/*
 * Plays a movie through a lazily created MovieUI, turning the given name into a local file URL
 * unless the caller says the name already includes the app data path. The playback coroutine runs
 * on this manager and reports through the caller's callback.
 */
using UnityEngine;
using System;

public class MovieManager : Singleton<MovieManager> {

	public MovieUI m_movieUI = null;

	void LoadMovieUI()
	{
		if ( null == m_movieUI )
		{
			UnityEngine.Object movie_object = Resources.Load("UI/Common/MovieUI");
			GameObject movieObject = Instantiate(movie_object) as GameObject;
			m_movieUI = movieObject.GetComponent<MovieUI>();
			m_movieUI.Init();
		}
	}
	
	public override void Init()
	{
	}

	public void PlayMovie( string movieName, bool isContainAppData, Action callback, bool canSkip = true, bool isMuteBGM = true)
	{
		string url = movieName;
		if( isContainAppData == false )
			url = getAssetFolderPath(movieName);

		LoadMovieUI();
		StartCoroutine(m_movieUI.PlayMovie(url, callback, canSkip, isMuteBGM));
	}

	string getAssetFolderPath(string fileName)
	{
		string url = fileName;
		// CDN builds read movies from Packages/MovieAsset under the persistent data path; other
		// builds read them from the project's data folder.
		if( BuildDefine.isCDN )
		{
			url = Util.CombineString("file://", Util.persistentDataPath, "/Packages/MovieAsset/", fileName );
		}
		else
		{
			url = Util.CombineString("file://", Application.dataPath, "/Noblesse/Resources1/MovieAsset/", fileName );
		}

		return url;
	}
}
