using UnityEngine;

public class UILeftToRightAnimation : MonoBehaviour {

	float duration = 0.2f;
	float startDelay = 0.2f;

	/// <summary>
	/// The panel starts one default screen width to the left and slides in to its laid-out
	/// position.
	/// </summary>
	Vector3 positionFrom = new Vector3(-NobDefine.Constant.DEFAULT_SCREEN_WIDTH, 0, 0);
	Vector3 positionTo;
	// Use this for initialization
    void Awake()
    {
        positionTo = transform.localPosition;
        setDisable();
    }
	
    void OnEnable()
    {
        open();
    }

    void OnDisable()
    {
        close();
    }

    public void open()
    {
        init();
        gameObject.SetActive(true);
    }

    void init()
    {
        TweenPosition tp;
        // Duration and delay are both 0.2 seconds. The duration is also scaled by
        // Global.global_duration.
        tp = TweenPosition.Begin(gameObject, duration, positionFrom, positionTo);
        tp.duration = duration * Global.global_duration;
        tp.delay = startDelay;
        tp.method = UITweener.Method.EaseInOut;
    }

    public void close()
    {
        setDisable();
    }

    void setDisable()
    {
        // Parks the panel one screen width off to the left before it is deactivated.
        gameObject.transform.localPosition = positionFrom;
        gameObject.SetActive(false);
    }
}
