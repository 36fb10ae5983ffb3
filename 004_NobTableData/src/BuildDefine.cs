/// <summary>
/// Holds build settings as public static fields, each set once from the matching field of
/// Noblesse.PreLoadRes.Resources.BuildDefineEditor when the class is first used (DevServerIndex
/// comes from DevServerIdx). Later changes to that source are not picked up here. The fields are
/// not readonly, so any code can overwrite them at runtime.
/// </summary>
public class BuildDefine {

    public static NobDefine.Constant.LOGIN_TYPE LoginType	= Noblesse.PreLoadRes.Resources.BuildDefineEditor.LoginType;
	public static string BundleVersion			= Noblesse.PreLoadRes.Resources.BuildDefineEditor.BundleVersion;
	public static int BundleVersionNumber		= Noblesse.PreLoadRes.Resources.BuildDefineEditor.BundleVersionNumber;
	public static string BuildTime				= Noblesse.PreLoadRes.Resources.BuildDefineEditor.BuildTime;
	public static bool isCDN					= Noblesse.PreLoadRes.Resources.BuildDefineEditor.isCDN;
	public static bool isCDNTestFTP				= Noblesse.PreLoadRes.Resources.BuildDefineEditor.isCDNTestFTP;
	public static bool isDebugMode				= Noblesse.PreLoadRes.Resources.BuildDefineEditor.isDebugMode;
	public static NobDefine.TargetServer TargetServer		= Noblesse.PreLoadRes.Resources.BuildDefineEditor.TargetServer;

	public static int DevServerIndex			= Noblesse.PreLoadRes.Resources.BuildDefineEditor.DevServerIdx;

}
