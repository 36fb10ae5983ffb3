/*
 * Plays a timed result banner. Init caches the named child sprites, hides all of them but the
 * cross, and stores the finish callback. Show then chains the steps with Invoke: the cross scales
 * in, the wing appears 0.6 s later, and the text slides in 0.5 s after that. One second later the
 * object hides itself and calls OnFinish, about 2.1 s after Show.
 */
using UnityEngine;
using System.Collections;

public class UIResultEffect : AnimationEventHandler
{
	private Transform m_transform = null;
	private Transform m_wing = null;
	private UISprite m_crossSprite = null;
	private UISprite m_textBack = null;
	private UISprite m_textSprite = null;
	private UISprite m_effect = null;

	/// <summary>
	/// Must run before Show or SetActive, since they use the transforms cached here.
	/// </summary>
	public void Init(System.Action finish)
	{
		m_transform = transform;
		m_wing = m_transform.FindChild("winwing");
		m_crossSprite = m_transform.FindChild("Cross").GetComponent<UISprite>();
		m_textBack = m_transform.FindChild("Back").GetComponent<UISprite>();
		m_textSprite = m_transform.FindChild("Stage").GetComponent<UISprite>();
		m_effect = m_transform.FindChild("Effect").GetComponent<UISprite>();

		m_wing.gameObject.SetActive(false);
		m_textBack.gameObject.SetActive(false);
		m_textSprite.gameObject.SetActive(false);
		m_effect.gameObject.SetActive(false);

		OnFinish = finish;
	}

	public void SetActive( bool b)
	{
		m_transform.gameObject.SetActive(b);
	}

	public void Show()
	{
		Singleton<SoundManager>.Instance.PlayUISound("ui_wing", 0f, 1f);

		// The cross starts at five times its size, so the 0.3 s easeInExpo tween shrinks it to
		// unit scale.
		m_crossSprite.transform.localScale = new Vector3( 5f, 5f, 5f );
		Hashtable param = new Hashtable();
		param.Add( "scale", Vector3.one );
		param.Add( "islocal", true );
		param.Add( "time", 0.3f );
		param.Add( "easetype", iTween.EaseType.easeInExpo );
		iTween.ScaleTo( m_crossSprite.gameObject, param );

		// Invoke finds each step by method name, so renaming a step breaks the chain.
		Invoke("OnEndImageEffect", 0.6f);
	}

	private void OnEndImageEffect()
	{
		m_wing.gameObject.SetActive(true);
		Invoke("OnEndWingEffect", 0.5f);
	}

	private void OnEndWingEffect()
	{
		StartEffect();

		m_textBack.gameObject.SetActive(true);
		m_textSprite.gameObject.SetActive(true);

		// The two pieces start 850 units off either side, one unit below the target y of -72, and
		// meet in the centre over 0.5 s.
		m_textBack.transform.localPosition = new Vector3( -850f, -73f, 0f );
		m_textSprite.transform.localPosition = new Vector3( 850f, -73f, 0f ); 

		Hashtable back = new Hashtable();
		back.Add( "position", new Vector3( 0, -72f, 0f ) );
		back.Add( "islocal", true );
		back.Add( "time", 0.5f );
		back.Add( "easetype", iTween.EaseType.easeOutBack );
		iTween.MoveTo( m_textBack.gameObject, back );

		Hashtable text = new Hashtable();
		text.Add( "position", new Vector3( 0, -72f, 0f ) );
		text.Add( "islocal", true );
		text.Add( "time", 0.5f );
		text.Add( "easetype", iTween.EaseType.easeOutBack );
		iTween.MoveTo( m_textSprite.gameObject, text );

		Invoke("OnEndTextEffect", 1f);
	}

	private void StartEffect()
	{
	}

	private void OnEndTextEffect()
	{
		// The banner is hidden before OnFinish runs, so a callback that shows it again is not
		// undone.
		m_transform.gameObject.SetActive(false);

		if( null != OnFinish)
			OnFinish();
	}

	void OnDestroy()
	{
		OnFinish = null;
	}
}
