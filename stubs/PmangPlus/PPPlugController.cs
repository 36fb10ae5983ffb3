// Stand-in for the PmangPlus SDK's plugin controller (PmangPlus.Unity.PPPlugController): sign-in as a
// guest or SNS member, billing, permissions, publisher policy, advertising consent and local alarms.
// Members and their numeric ids (the user token the client passes to the login server) are kept in
// PmangPlus.json under Application.persistentDataPath. Answers are JSON strings, delivered to the
// handler on the next frame as the native plugin's messages are. Billing is never granted here:
// Purchase answers unpaid unless a test has put the SKU in PaidSkus.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;
using PmangPlus.Unity.Constants;
using PmangPlus.Unity.Constants.Android;

namespace PmangPlus.Unity
{
	public class PPPlugController : MonoBehaviour
	{
		static PPPlugController s_instance;

		public static PPPlugController Instance
		{
			get
			{
				if (s_instance == null)
				{
					GameObject go = new GameObject("PPPlugController");
					DontDestroyOnLoad(go);
					s_instance = go.AddComponent<PPPlugController>();
				}
				return s_instance;
			}
		}

		// Set by tests only: a Purchase of a SKU in this set answers paid once (the SKU is taken out).
		public static readonly HashSet<string> PaidSkus = new HashSet<string>();

		// Registered local alarms by id: delay in milliseconds and the JSON data.
		public readonly Dictionary<int, (long delay, string data)> Alarms = new Dictionary<int, (long delay, string data)>();

		readonly Dictionary<string, Dictionary<string, object>> m_unfinished = new Dictionary<string, Dictionary<string, object>>();
		readonly Queue<System.Action> m_answers = new Queue<System.Action>();
		Dictionary<string, string> m_state;
		string m_pendingSns;

		static string StatePath { get { return Path.Combine(Application.persistentDataPath, "PmangPlus.json"); } }

		string Get(string key)
		{
			if (m_state == null)
				m_state = File.Exists(StatePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(StatePath)) : new Dictionary<string, string>();
			return m_state.TryGetValue(key, out string value) ? value : null;
		}

		void Set(string key, string value)
		{
			Get(key);
			if (value == null)
				m_state.Remove(key);
			else
				m_state[key] = value;
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(StatePath, JsonSerializer.Serialize(m_state));
		}

		void Update()
		{
			for (int n = m_answers.Count; n > 0; n--)
				m_answers.Dequeue()();
		}

		void Answer(PPEventHandler handler, PPError code, object value)
		{
			string msg = JSON.ToJson(new Dictionary<string, object> { { "response_code", (int)code }, { "value", value } });
			if (handler != null)
				m_answers.Enqueue(() => (code == PPError.SUCCESS ? handler.onSuccess : handler.onFail)(msg));
		}

		void Fail(PPEventHandler handler, PluginRet result, string message, Dictionary<string, object> errorParams)
		{
			Answer(handler, PPError.PLUGIN_ERROR, new Dictionary<string, object> {
				{ "result_code", (int)result }, { "result_msg", message }, { "error_message", message }, { "error_params", errorParams ?? new Dictionary<string, object>() } });
		}

		public void Initialize(string json) { }

		#region sign-in
		static string RegPath(ServiceProvider provider)
		{
			return provider == ServiceProvider.facebook ? "fb" : provider.ToString();
		}

		static string NewMemberId()
		{
			return System.Random.Shared.NextInt64(1000000000L, 10000000000L).ToString();
		}

		void Link(string regPath, string memberId)
		{
			Set("sns." + regPath, memberId);
			Set("reg." + memberId, regPath);
		}

		void SignIn(string memberId, PPEventHandler handler)
		{
			Set("member", memberId);
			Answer(handler, PPError.SUCCESS, new Dictionary<string, object> { { "member", new Dictionary<string, object> {
				{ "member_id", long.Parse(memberId) }, { "reg_path", Get("reg." + memberId) } } } });
		}

		public void AutologinWithSNS(PPEventHandler handler)
		{
			string member = Get("member");
			if (member == null)
				Fail(handler, PluginRet.PP_ERROR_INVALID_LOGIN, "not signed in", null);
			else
				SignIn(member, handler);
		}

		// The device keeps one guest member until it is linked to an SNS account.
		public void LoginByGuest(PPEventHandler handler)
		{
			string guest = Get("guest");
			if (guest == null || Get("reg." + guest) != "guest")
			{
				guest = NewMemberId();
				Set("guest", guest);
				Set("reg." + guest, "guest");
			}
			SignIn(guest, handler);
		}

		// A signed-in guest is linked to the SNS account, unless that account already has its own member:
		// then the answer names it and LoginByMemberChoice settles which member the account keeps.
		public void LoginBySNS(ServiceProvider provider, PPEventHandler handler)
		{
			string path = RegPath(provider);
			string sns = Get("sns." + path);
			string member = Get("member");
			if (member != null && Get("reg." + member) == "guest")
			{
				if (sns != null && sns != member)
				{
					m_pendingSns = path;
					Fail(handler, PluginRet.PP_ERROR_SNS_MEMBER_EXISTS, "sns account has a member", new Dictionary<string, object> { { "sns_member_id", sns } });
					return;
				}
				sns = member;
			}
			if (sns == null)
				sns = NewMemberId();
			Link(path, sns);
			SignIn(sns, handler);
		}

		public void LoginByMemberChoice(long memberId, PPEventHandler handler)
		{
			if (m_pendingSns != null)
				Link(m_pendingSns, memberId.ToString());
			m_pendingSns = null;
			SignIn(memberId.ToString(), handler);
		}

		public void LogoutWithSNS(PPEventHandler handler)
		{
			Set("member", null);
			Answer(handler, PPError.SUCCESS, new Dictionary<string, object>());
		}

		public void ResetDevice()
		{
			m_state = new Dictionary<string, string>();
			Set("member", null);
		}
		#endregion

		#region billing
		public void Purchase(string sku, PPEventHandler handler)
		{
			if (!PaidSkus.Remove(sku))
			{
				Fail(handler, PluginRet.PP_ERROR_UNPAID, "unpaid: the billing stand-in grants no purchase", new Dictionary<string, object> { { "store_product_id", sku } });
				return;
			}
			string transactionId = System.Guid.NewGuid().ToString("N");
			Dictionary<string, object> purchase = new Dictionary<string, object> {
				{ "store_product_id", sku }, { "is_already_purchased", false }, { "purchased_time", (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() },
				{ "developer_payload", string.Empty }, { "user_payload", string.Empty }, { "pay_id", NewMemberId() },
				{ "purchase_token", System.Guid.NewGuid().ToString("N") }, { "transaction_id", transactionId }, { "store_product_type", "inapp" } };
			m_unfinished[transactionId] = purchase;
			Answer(handler, PPError.SUCCESS, purchase);
		}

		public void FinishPurchase(string transactionId, string payId, PPEventHandler handler)
		{
			m_unfinished.Remove(transactionId);
			Answer(handler, PPError.SUCCESS, new Dictionary<string, object> { { "transaction_id", transactionId }, { "pay_id", payId } });
		}

		public void RetryUnfinishedPurchase(PPEventHandler handler)
		{
			Answer(handler, PPError.SUCCESS, new List<object>(m_unfinished.Values));
		}
		#endregion

		#region permissions, policy, consent, alarms, SDK screens
		public Permission[] HasPermissions(Permission[] permissions) { return new Permission[0]; }
		public void GrantPermissions(Permission[] permissions, PPEventHandler handler) { Answer(handler, PPError.SUCCESS, new Dictionary<string, object>()); }
		public void CheckPublisherPolicy(PPEventHandler handler) { Answer(handler, PPError.SUCCESS, new Dictionary<string, object>()); }

		public bool IsAdvertiseTerm() { return Get("advertise") == "True"; }
		public bool IsAdvertiseNightTerm() { return Get("advertise_night") == "True"; }

		public void SetAdvertisePolicy(bool day, bool night)
		{
			Set("advertise", day.ToString());
			Set("advertise_night", night.ToString());
		}

		public void RegisterAlarm(int id, long delay, string data) { Alarms[id] = (delay, data); }
		public void CancelAlarm(int id) { Alarms.Remove(id); }

		public void OpenPromotionBanner() { Debug.Log("PmangPlus: promotion banner"); }
		public void OpenTermsAndPolicy() { Debug.Log("PmangPlus: terms and policy"); }
		public void OpenCustomerCenter() { Debug.Log("PmangPlus: customer center"); }
		#endregion
	}
}
