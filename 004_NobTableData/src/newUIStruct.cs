/// <summary>
/// One lobby window entry: its prefab path and title, whether the lobby model shows with it, and
/// whether the window below is closed when it opens. The window is created on first use.
/// </summary>
public class newUIStruct
{
	public NobDefine.UI_Type type;
	public string m_path;
	public string m_title;
	public bool m_showModel;
	public bool m_isCloseBefore = true;
	public WindowBase m_windowBase;
}
