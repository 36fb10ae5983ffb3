/*
 * Fades the object's colour in a loop: it adds a looping TweenColor only when none exists, then
 * restarts a tweener from the start.
 */
using UnityEngine;

public class AddTweenColor : MonoBehaviour {

	public float m_duration = 0.5f;
	public Color m_fromColor = new Color( 1f, 1f, 1f, 1f);
	public Color m_toColor = new Color( 1f, 1f, 1f, 0f);

	// Use this for initialization
	void Start () {
		show();
	}
	
	public void show()
	{
		if(null == base.gameObject.GetComponent<TweenColor>())
		{
			TweenColor c = base.gameObject.AddComponent<TweenColor>();
			c.style = UITweener.Style.Loop;
			c.duration = m_duration;
			c.from = m_fromColor;
			c.to = m_toColor;
		}

		// Any UITweener on the object counts, so a tweener that was already attached is restarted
		// too.
		UITweener tw =  base.gameObject.GetComponent<UITweener>();
		if(null == tw)
		    return;

		tw.ResetToBeginning();
		tw.PlayForward();
	}

}
