/*
 * Three build switches for bundle building, patch making and the build process, stored on a
 * SmartScriptableObject asset. Unlike BuildDefineEditor, the static setters write through
 * updateProperty, which receives the field by ref.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using NobDefine;

namespace Noblesse.PreLoadRes.Resources
{
	[Serializable]
	public class BuildFlag : SmartScriptableObject<BuildFlag> {

		[SerializeField]
		private bool m_BuildBundle = true;

		[SerializeField]
		private bool m_BuildMakePatch = true;

		[SerializeField]
		private bool m_BuildProcess = true;

		public static bool BuildBundle {
			get{ return Instance.m_BuildBundle; }
			set{ updateProperty(ref Instance.m_BuildBundle, value); }
		}

		public static bool BuildMakePatch {
			get{ return Instance.m_BuildMakePatch; }
			set{ updateProperty(ref Instance.m_BuildMakePatch, value); }
		}

		public static bool BuildProcess {
			get{ return Instance.m_BuildProcess; }
			set{ updateProperty(ref Instance.m_BuildProcess, value); }
		}
	}
}
