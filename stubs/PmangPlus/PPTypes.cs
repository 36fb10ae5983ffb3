// Stand-in for the PmangPlus SDK's callback pair (PPEventHandler), its answer codes (PPError for
// response_code, PluginRet for value.result_code; only the client's own literals 0, 100, 200, 300, 500
// and 121 are known, the other values are the stand-in's) and its JSON helpers (JSON, PPUtils).
using System;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace PmangPlus.Unity
{
	public class PPEventHandler
	{
		internal readonly Action<string> onSuccess, onFail;

		public PPEventHandler(Action<string> onSuccess, Action<string> onFail)
		{
			this.onSuccess = onSuccess;
			this.onFail = onFail;
		}
	}

	public enum PPError { SUCCESS = 0, FACEBOOK_ERROR = 100, GOOGLE_ERROR = 200, NETWORK_RESPONSE = 300, FORBIDDEN = 500, PERMISSION_ERROR = 600, CANCEL = 700, PLUGIN_ERROR = 900 }

	public enum PluginRet { PP_ERROR_INVALID_LOGIN = 101, PP_ERROR_INVALID_PUSHKEY = 102, PP_ERROR_SNS_MEMBER_EXISTS = 109, PP_ERROR_INVALIDINPUT_JOIN = 121, PP_ERROR_UNPAID = 20099 }

	public static class JSON
	{
		static readonly JsonSerializerOptions s_options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		public static string ToJson(object value) { return JsonSerializer.Serialize(value, s_options); }
	}

	public static class PPUtils
	{
		public static string ArrangeJSON(string json)
		{
			return JsonSerializer.Serialize(JsonDocument.Parse(json).RootElement, new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
		}
	}
}
