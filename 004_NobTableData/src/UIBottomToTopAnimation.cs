using UnityEngine;

public class UIBottomToTopAnimation : MonoBehaviour {

	float duration = 0.2f;
	float startDelay = 0.2f;

    /// <summary>
    /// The panel starts one default screen height below its place and slides up to the local
    /// position it had when it woke.
    /// </summary>
    Vector3 positionFrom = new Vector3(0, -NobDefine.Constant.DEFAULT_SCREEN_HEIGHT, 0);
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
        // Both the start point and the end point are local positions.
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
        // Moves the panel off screen before it is hidden, so the next open starts from there.
        gameObject.transform.localPosition = positionFrom;
        gameObject.SetActive(false);
    }
}
