/*
 * Turns NGUI press and click events into SendMessage calls on a target object, passing this
 * button's GameObject as the argument. A click sends functionName, holding for pressEventTime
 * seconds sends pressFunctionName, and releasing sends releaseFunctionName; once a long press has
 * fired, the click after the release is dropped. Init lazily caches the rest scale and the child
 * labels and sprites, which the enabled state uses for tinting and Send uses to undo the press
 * punch.
 */
using UnityEngine;

public class NoblessButton : MonoBehaviour
{
    private Color[] NormalColor;
    private UILabel[] labels;
    private UISprite[] sprites;
    public GameObject target;
    public string functionName;
    public string pressFunctionName;
    public string releaseFunctionName;
	public float pressEventTime = 1;
	public string soundFileName = "ui_ok";

	private bool m_isColorChange = true;
	private bool m_isScaleChange = true;

    public bool IsColorChange { get { return m_isColorChange; } set { m_isColorChange = value; } }
    public bool IsScaleChange { get { return m_isScaleChange; } set { m_isScaleChange = value; } }

    bool mStarted = false;    
    float m_pressTime;
    bool m_isPressSend = false;
    private Vector3 defalutScale;

    void Start()
    {
        Init();
    }

    /// <summary>
    /// Reads as false whenever the component is disabled, re-tinting as disabled; otherwise it is
    /// true only while a 3D or 2D collider on this object is enabled.
    /// </summary>
    public bool isEnabled
    {
        get
        {
            if (!enabled)
            {
                setState(enabled);
                return false;
            }

            Collider coll = gameObject.GetComponent<Collider>();
            if (coll != null && coll.enabled)
                return true;

            Collider2D coll2 = GetComponent<Collider2D>();
            return (coll2 != null && coll2.enabled);
        }
        set
        {
            // Setting acts only on a change and switches the 3D collider if there is one, else the
            // 2D collider, else this component.
            if (isEnabled != value)
            {
                Collider coll = gameObject.GetComponent<Collider>();
                if (coll != null)
                {
                    coll.enabled = value;
                    setState(coll.enabled);
                }
                else
                {
                    Collider2D coll2 = GetComponent<Collider2D>();
                    if (coll2 != null)
                        coll2.enabled = value;
                    else
                    {
                        enabled = value;
                        setState(enabled);
                    }
                }
            }
        }
    }

    private void setState(bool enabled)
    {
        if (!mStarted)
        {
            Init();
        }

		if (IsColorChange)
		{
			foreach (UISprite sprite in sprites)
			{
				// Disabled sprites turn dark grey and labels black; enabled ones are set to white,
				// not to the colours Init saved.
				sprite.color = (enabled) ? Color.white : new Color(0.3f, 0.3f, 0.3f);
			}
			
			foreach (UILabel label in labels)
				label.color = (enabled) ? Color.white : Color.black;
		}
    }

    public void Init()
    {
        // Init runs once, from Start, setState or SetLabel, whichever comes first, so defalutScale
        // is the scale at that moment.
        if (mStarted) return;

        mStarted = true;
        // 처음 위치를 기준으로 Punch
        defalutScale = transform.localScale;

        labels = gameObject.GetComponentsInChildren<UILabel>();
        NormalColor = new Color[labels.Length];

        for (int i = 0; i < labels.Length; i++)
        {
            NormalColor[i] = labels[i].color;
        }

        sprites = gameObject.GetComponentsInChildren<UISprite>();
		SpriteColor = new Color[sprites.Length];

		for (int i = 0; i < sprites.Length; i++)
		{
			SpriteColor[i] = sprites[i].color;
		}
	}

	Color[] SpriteColor;

	void OnPress(bool isPressed)
	{
        if (!enabled) return;

        // A new press clears the long-press flag. The release leaves it set, so because the release
        // arrives before the click, a click after a long press is still suppressed.
        if (isPressed)
            m_isPressSend = false;

		if (isPressed)
		{
            // CountDown runs at once and then every 0.1 s, so with pressEventTime 1 the long press
            // fires after about ten ticks.
            m_pressTime = pressEventTime;
            InvokeRepeating("CountDown", 0, 0.1f);
		}
        else
        {
            // Cancels every Invoke on this component, which stops CountDown if the long press has
            // not fired.
            CancelInvoke();
            ReleaseSend();
        }

        if (IsScaleChange)
        {
            // The punch plays on both press and release.
            iTween.PunchScale(gameObject, new Vector3(0.1f, 0.3f, 0.3f), 0.4f);
        }
    }

    private void CountDown()
    {
        m_pressTime -= 0.1f;

        if (m_pressTime <= 0)
        {
            m_isPressSend = true;
            CancelInvoke();
            PressSend();
        }
    }

    public void Click()
    {
        OnClick();
    }

    void OnClick()
    {
        if (m_isPressSend)
        {
            return;
        }

		// An empty soundFileName makes the click silent.
		if (!string.IsNullOrEmpty(soundFileName))
			SoundManager.Instance.PlayUISound(soundFileName, 0.0f);

        Send();
    }


	void Send()
	{
		if (string.IsNullOrEmpty(functionName))
		{
				return;
		}

        if (target == null)
            target = gameObject;

        // Stopping any running punch and restoring the rest scale keeps the button from staying
        // mid-animation when the target reacts.
        iTween[] itween = gameObject.GetComponents<iTween>();

        for (int i = 0; i < itween.Length; i++)
            Destroy(itween[i]);

        gameObject.transform.localScale = defalutScale;

        // The button's GameObject is the argument, which lets one receiver such as
        // VillageLeftMenu.ShowButton tell its buttons apart.
        target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}

    void PressSend()
    {
        if (string.IsNullOrEmpty(pressFunctionName))
        {
            return;
        }

        if (target == null)
            target = gameObject;

        target.SendMessage(pressFunctionName, gameObject, SendMessageOptions.DontRequireReceiver);
    }

    void ReleaseSend()
    {
        if (string.IsNullOrEmpty(releaseFunctionName))
        {
            return;
        }

        if (target == null)
            target = gameObject;

        target.SendMessage(releaseFunctionName, gameObject, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// The press and release names default to empty, which turns those messages off.
    /// </summary>
    public void setMethod(GameObject go, string str_functionName, string press_functionName = "", string release_functionName = "")
	{
		target = go;
		functionName = str_functionName;
        pressFunctionName = press_functionName;
        releaseFunctionName = release_functionName;
	}
	
    public void SetLabelKey(string strKey)
    {
        strKey = LanguageManager.GetText(strKey);
        SetLabel(strKey);
    }

	public void SetLabel(string str)
    {
        // Calling Init first fills labels even before Start; every child label gets the same text.
        Init();

        foreach (UILabel label in labels)
			label.text = str;
	}

}
