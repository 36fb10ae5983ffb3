using UnityEngine;

public class UITopToBottomAnimation : MonoBehaviour {

	float duration = 0.2f;
	float startDelay = 0.2f;

    /// <summary>
    /// The panel starts one default screen height above its place and slides down.
    /// </summary>
    Vector3 positionFrom = new Vector3(0, NobDefine.Constant.DEFAULT_SCREEN_HEIGHT, 0);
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
        // Parks the panel one screen height above its place before it is hidden.
        gameObject.transform.localPosition = positionFrom;
        gameObject.SetActive(false);
    }
}
