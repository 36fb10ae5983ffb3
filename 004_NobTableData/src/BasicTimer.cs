/*
 * Counts TimeOutCount down once per second, starting one second after Start, and shows it in
 * TimeLabel. When it falls below 1, it goes back to 30 and the completed count in CompleteLabel
 * rises by one.
 */
using UnityEngine;

public class BasicTimer : MonoBehaviour
{
    public UILabel TimeLabel;

    int CompleteCount;
    public UILabel CompleteLabel;

    public int TimeOutCount = 30;

    void Start()
    { 
        StartTimer();     
    }

    void StartTimer()
    {
        InvokeRepeating("CountDown", 1F, 1F);
    }

    void CountDown()
    {
        TimeOutCount--;
        TimeLabel.text = TimeOutCount.ToString();

        if (TimeOutCount < 1)
        {
            setCompleteLabel();
        }
    }

    void setCompleteLabel()
    {
        TimeOutCount = 30;
        TimeLabel.text = TimeOutCount.ToString();
        CompleteCount++;
        CompleteLabel.text = CompleteCount.ToString();
    }
}
