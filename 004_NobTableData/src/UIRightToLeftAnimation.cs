using UnityEngine;

public class UIRightToLeftAnimation : MonoBehaviour {

	float duration = 0.2f;
	float startDelay = 0.2f;

	/// <summary>
	/// The panel starts one default screen width to the right and slides left into place.
	/// </summary>
	Vector3 positionFrom = new Vector3(NobDefine.Constant.DEFAULT_SCREEN_WIDTH, 0, 0);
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
        // The panel slides from its parked offset to its original local position with an ease in
        // and out.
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
        // Parks the panel off screen to the right before it is hidden.
        gameObject.transform.localPosition = positionFrom;
        gameObject.SetActive(false);
    }
}
