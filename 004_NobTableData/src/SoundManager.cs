using System.Collections;
using UnityEngine;

/// <summary>
/// Plays the scene music and the sound effects, as the sound options allow. Music is
/// "Sound/BGM/" + scene name (dungeon scenes under "Sound/BGM/Dungeon/"), UI sounds
/// "Sound/UI/" + name.
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
	AudioSource m_bgm;
	AudioSource m_se;
	bool m_isMuteBGM;

	public override void Init()
	{
		base.Init();

		m_bgm = gameObject.AddComponent<AudioSource>();
		m_bgm.loop = true;
		m_se = gameObject.AddComponent<AudioSource>();
	}

	public void PlaySceneBGM(string sceneName, bool isDungeon)
	{
		string path = isDungeon ? "Sound/BGM/Dungeon/" : "Sound/BGM/";
		m_bgm.Stop();
		m_bgm.clip = ResourcesLoader.Load(Util.CombineString(path, sceneName)) as AudioClip;
		toggleBgm();
	}

	/// <summary>
	/// Mutes the music whatever the option says (a movie, a scene change...).
	/// </summary>
	public void SetMuteBGM(bool isMute)
	{
		m_isMuteBGM = isMute;
		toggleBgm();
	}

	/// <summary>
	/// Starts or stops the music to match the mute and the music option.
	/// </summary>
	public void toggleBgm()
	{
		bool isPlay = !m_isMuteBGM && m_bgm.clip != null && Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.Sound_BGM);
		if (!isPlay)
		{
			m_bgm.Stop();
		}
		else if (!m_bgm.isPlaying)
		{
			m_bgm.Play();
		}
	}

	public void PlayUISound(string soundName, float delay = 0f, float volume = 1f)
	{
		PlaySe(ResourcesLoader.Load(Util.CombineString("Sound/UI/", soundName)) as AudioClip, delay, volume);
	}

	public void PlaySound(string path)
	{
		PlaySe(ResourcesLoader.Load(path) as AudioClip, 0f);
	}

	public void PlaySe(AudioClip clip, float delay, float volume = 1f)
	{
		if (clip == null || !Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.Sound_Se))
		{
			return;
		}

		if (delay > 0f)
		{
			StartCoroutine(PlaySeDelayed(clip, delay, volume));
		}
		else
		{
			m_se.PlayOneShot(clip, volume);
		}
	}

	IEnumerator PlaySeDelayed(AudioClip clip, float delay, float volume)
	{
		yield return new WaitForSeconds(delay);
		m_se.PlayOneShot(clip, volume);
	}
}
