/// <summary>
/// Timing constants in seconds, read by the HTTP request coroutines.
/// </summary>
public class NetConfig
{
    public static readonly float TIME_OUT           = 15f;
    public static readonly float SHOW_PROGRESS_TIME = 2f;
};
