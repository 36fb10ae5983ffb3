// Stand-in for the Easy Movie Texture video player component MediaPlayerCtrl. There is no video: a
// loaded clip that is played is logged, ends on the next frame and fires OnEnd.
using System;
using UnityEngine;

public class MediaPlayerCtrl : MonoBehaviour
{
	public string m_strFileName;
	public Action OnEnd;
	bool m_loaded, m_playing;

	public void Load(string strFileName)
	{
		m_strFileName = strFileName;
		m_loaded = true;
	}

	public void Play()
	{
		m_playing = m_loaded;
		if (m_playing)
			Debug.Log("MediaPlayerCtrl: playing " + m_strFileName);
	}
	public void Stop() { m_playing = false; }
	public void UnLoad() { m_loaded = m_playing = false; }
	public void SetVolume(float fVolume) { }

	void Update()
	{
		if (!m_playing)
			return;
		m_playing = false;
		if (OnEnd != null)
			OnEnd();
	}
}
