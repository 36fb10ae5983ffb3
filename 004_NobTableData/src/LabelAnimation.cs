/*
 * Reveals a label's text one character at a time and can send a message to a target object once
 * the last character is shown. Typing runs as a coroutine, started at Start or by calling
 * Antimation, which restarts it from the first character.
 */
using UnityEngine;
using System.Collections;


public class LabelAnimation : MonoBehaviour
{

    public 	UILabel NGUILabel;
    public float CharPerSecond = 1;
    public bool isStartAnimation = true;

    string Text;
    int currentLength;

    public GameObject EventTarget;
    public string FunctionName;
    public float EventDelayTime;

    void Awake ()
    {
        if (NGUILabel == null)
        {
            NGUILabel = GetComponent<UILabel>();
        }
    }

	// Use this for initialization
	void Start ()
	{
        if (isStartAnimation)
        {
            Antimation();
        }
	}

    public void Antimation()
    {
        Text = NGUILabel.text;
        // Stopping by name works only because the coroutine is also started with the string
        // overload, so a restart never leaves two typing loops running.
        StopCoroutine("AnimateTextTayping");
        StartCoroutine("AnimateTextTayping");
    }

    /// <summary>
    /// An empty Text finishes at once, as if it had been fully typed.
    /// </summary>
    private IEnumerator AnimateTextTayping()
    {
        currentLength = 0;
        NGUILabel.text = string.Empty;

        while (true)
        {
            if (currentLength < Text.Length) currentLength++;
            NGUILabel.text = Text.Substring(0, currentLength);
            
            if (currentLength == Text.Length)
            {
                // The message is sent only when a target is set and EventDelayTime is nonzero.
                if(EventTarget != null && EventDelayTime != 0)
                {
                    yield return new WaitForSeconds(EventDelayTime);
                    EventTarget.SendMessage(FunctionName);
                }

                break;
            }
            // CharPerSecond is used here as the delay in seconds between characters.
            yield return new WaitForSeconds(CharPerSecond);
        }
    }
}
