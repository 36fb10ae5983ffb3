/*
 * Stores build settings, including bundle version, build time, CDN flags, debug mode, target
 * server, login type and dev server index, as serialized fields on a SmartScriptableObject asset.
 * Static properties read them through Instance.
 */
using UnityEngine;
using System.Diagnostics;
using System.Security.Cryptography;
using NobDefine;

namespace Noblesse.PreLoadRes.Resources
{
	public class BuildDefineEditor : SmartScriptableObject<BuildDefineEditor>
	{
		/// <summary>
		/// Field initializers are the defaults for a newly created asset; values saved in the asset
		/// take their place when it loads.
		/// </summary>
		[SerializeField]
		private string		m_BundleVersion			= "0.0.0";
		[SerializeField]
		private int			m_BundleVersionNumber	= 0;

		[SerializeField]
		private string		m_BuildTime				= "17/01/01 18:50";

		[SerializeField]
		private bool		m_isCDN					= true;

		[SerializeField]
		private bool		m_isCDNTestFTP			= false;

		[SerializeField]
		private bool		m_isDebugMode			= false;

		[SerializeField]
		private TargetServer	m_TargetServer		= TargetServer.REAL;

		[SerializeField]
		private Constant.LOGIN_TYPE m_LoginType		= Constant.LOGIN_TYPE.SDK;

		[SerializeField]
		private int			m_DevServerIdx			= 0;

		/// <summary>
		/// The setters exist so that assignments compile, but each only logs an error and discards
		/// the value; change these values only in the asset's serialized data.
		/// </summary>
		public static string		BundleVersion		{ get { return Instance.m_BundleVersion; }			set { UnityEngine.Debug.LogError("DO NOT SET VALUE!!"); } }
		public static int			BundleVersionNumber	{ get { return Instance.m_BundleVersionNumber; }	set { UnityEngine.Debug.LogError("DO NOT SET VALUE!!"); } }

		public static string		BuildTime			{ get { return Instance.m_BuildTime; }				set { UnityEngine.Debug.LogError("DO NOT SET VALUE!!"); } }

		public static bool			isCDN				{ get { return Instance.m_isCDN; }					set { UnityEngine.Debug.LogError("DO NOT SET VALUE!!"); } }
		public static bool			isCDNTestFTP		{ get { return Instance.m_isCDNTestFTP; }			set { UnityEngine.Debug.LogError("DO NOT SET VALUE!!"); } }

		public static bool			isDebugMode			{ get { return Instance.m_isDebugMode; }			set { UnityEngine.Debug.LogError("DO NOT SET VALUE!!"); } }

		public static TargetServer	TargetServer		{ get { return Instance.m_TargetServer; }			set { UnityEngine.Debug.LogError("DO NOT SET VALUE!!"); } }
		public static Constant.LOGIN_TYPE LoginType		{ get { return Instance.m_LoginType; }				set { UnityEngine.Debug.LogError("DO NOT SET VALUE!!"); } }

		public static int			DevServerIdx		{ get { return Instance.m_DevServerIdx; }			set { UnityEngine.Debug.LogError("DO NOT SET VALUE!!"); } }
	}
}
