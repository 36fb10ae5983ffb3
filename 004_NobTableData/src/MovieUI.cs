/*
 * Plays a video through a child media player with an optional skip button, then hides itself and
 * runs a callback from the caller. Init must run before PlayMovie, because it caches the player
 * and the skip button and wires the button to OnEndMovie. As a result, a skip press and the
 * player's end event both go through the same teardown. PlayMovie is a coroutine that keeps the
 * video mesh hidden until 0.3 seconds after Play.
 */
using UnityEngine;
using System;
using System.Collections;

public class MovieUI : MonoBehaviour {

	private Transform			m_transform;
	private MediaPlayerCtrl		m_controller;
	private Action				m_callback;
	private NoblessButton		m_skipBtn;

	public void Init() {
		this.m_transform = base.transform;
		this.m_transform.position = Vector3.zero;
		this.m_transform.localScale = Vector3.one;

		this.m_controller = this.m_transform.FindChild("Movie/VideoManager").GetComponent<MediaPlayerCtrl>();

		this.m_skipBtn = this.m_transform.FindChild("UI Root/Camera/SkipBtn").GetComponent<NoblessButton>();
		this.m_skipBtn.target = this.m_transform.gameObject;
		this.m_skipBtn.functionName = "OnEndMovie";
		this.SetActive(false);
	}

	public void SetActive(bool b) {
		this.m_transform.gameObject.SetActive(b);
	}
	
	public IEnumerator PlayMovie(string movieName, Action callback, bool canSkip, bool isMuteBGM) {
		Singleton<SoundManager>.Instance.SetMuteBGM(isMuteBGM);

		NGUITools.SetActive(this.m_skipBtn.gameObject, canSkip);
		this.SetActive(true);
		
		this.m_controller.GetComponent<MeshRenderer>().enabled = false;
		this.m_controller.Stop();
		
		// Video volume follows the sound-effect option, not the isMuteBGM flag passed in.
		if(!Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.Sound_Se)) {
			this.m_controller.SetVolume(0f); // Sound off
		} else {
			this.m_controller.SetVolume(1f); // Sound on
		}
		this.m_controller.OnEnd = OnEndMovie; // Regist video end event
		// Stored before Play, so OnEndMovie finds the callback whether the skip button or the end
		// event triggers it.
		this.m_callback = callback;
		this.m_controller.m_strFileName = movieName;
		this.m_controller.Load(movieName);
		this.m_controller.Play();

		yield return new WaitForSeconds(0.3f);	//Game play delay 

		this.m_controller.GetComponent<MeshRenderer>().enabled = true;
	}

	// video end function
	public void OnEndMovie() {
		this.SetActive(false);
		this.m_controller.UnLoad();

		// BGM is unmuted here whatever isMuteBGM was when playback started.
		Singleton<SoundManager>.Instance.SetMuteBGM(false);
		if(null != this.m_callback) {
			this.m_callback();
		}
	}
}
