/// <summary>
/// Gesture recognition states; Possible through Recognized take the values 0 to 4 in order.
/// </summary>
public enum TKGestureRecognizerState
{
    Possible,
    Began,
    Failed,
    RecognizedAndStillRecognizing,
    Recognized
}
