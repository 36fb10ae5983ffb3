/*
 * Sends request and response messages through the two protobuf-net TypeModels, the way the network
 * managers do, and checks that fields, enum numbers and list contents come back unchanged.
 * Serialize and Deserialize are thin MemoryStream wrappers that every test shares. One test feeds
 * hand-made bytes to check that unknown enum numbers are refused. Another reads the raw field
 * headers with ProtoReader to check that each request's command number equals the field tag of the
 * payload it carries.
 */
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

// The protocol parts 001-003 through the serializers, the way NetworkManager and LoginNetworkManager
// call them (serialize_request / deserialize_response).
public class ProtocolTests
{
	/// <summary>
	/// Each model is created once and shared by every test in the class.
	/// </summary>
	static readonly noblesse_serializer serializer = new noblesse_serializer();
	static readonly login_serializer loginSerializer = new login_serializer();

	/// <summary>
	/// ToArray returns only the bytes written, not the stream's whole buffer, so the result is
	/// exactly the encoded message.
	/// </summary>
	static byte[] Serialize(TypeModel model, object obj)
	{
		using (MemoryStream ms = new MemoryStream())
		{
			model.Serialize(ms, obj);
			return ms.ToArray();
		}
	}

	/// <summary>
	/// The new() constraint lets an empty target exist before TypeModel.Deserialize fills it.
	/// Passing typeof(T) tells the model which contract to read with.
	/// </summary>
	static T Deserialize<T>(TypeModel model, byte[] bytes) where T : new()
	{
		T res = new T();
		using (MemoryStream ms = new MemoryStream(bytes))
		{
			model.Deserialize(ms, res, typeof(T));
			return res;
		}
	}

	[Fact]
	public void LoginRequestRoundTrips()
	{
		// LoginManager.SendLogin, then the session and serial that NetworkManager.Send sets.
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.LOGIN_USER;
		req.login_user = new noblesse.Request.LoginUser();
		req.login_user.account_type = 0;
		req.login_user.user_token = "token-1";
		req.login_user.build_info = "1.0.3";
		// This assignment comes after the one above, so GOOGLE is the value that goes on the wire
		// and the value the last assertion expects.
		req.login_user.account_type = (int)noblesse.Define.AccountType.GOOGLE;
		req.session_id = System.BitConverter.GetBytes(0);
		req.serial = 7;

		byte[] bytes = Serialize(serializer, req);
		noblesse.Request back = Deserialize<noblesse.Request>(serializer, bytes);

		Assert.Equal(noblesse.Request.Command.LOGIN_USER, back.command);
		// Pins the command's wire number, so renumbering the enum makes this test fail.
		Assert.Equal(11000003, (int)back.command);
		Assert.Equal(7, back.serial);
		Assert.Equal(req.session_id, back.session_id);
		Assert.Equal("token-1", back.login_user.user_token);
		Assert.Equal("1.0.3", back.login_user.build_info);
		Assert.Equal((int)noblesse.Define.AccountType.GOOGLE, back.login_user.account_type);
		// check_version was never set, so it must stay null after the round trip.
		Assert.Null(back.check_version);
	}

	[Fact]
	public void ResponseWithHeroListRoundTrips()
	{
		noblesse.Response res = new noblesse.Response();
		res.command = noblesse.Request.Command.DATA_HERO;
		res.serial = 3;
		res.result = noblesse.Response.Result.SUCCESS;
		res.data_hero = new noblesse.Response.DataHero();
		// For i = 2 the hero has uid 2, hero_index 102, level 20, is_lock true, team_list [2] and
		// skill 5002. These are the values checked on the second list entry below.
		for (int i = 1; i <= 2; i++)
		{
			noblesse.Common.HeroInfo hero = new noblesse.Common.HeroInfo();
			hero.uid = i;
			hero.hero_index = 100 + i;
			hero.level = 10 * i;
			hero.is_lock = i == 2;
			hero.team_list.Add(i);
			noblesse.Common.HeroSkill skill = new noblesse.Common.HeroSkill();
			skill.skill_id = 5000 + i;
			hero.skill_list.Add(skill);
			res.data_hero.hero_list.Add(hero);
		}

		noblesse.Response back = Deserialize<noblesse.Response>(serializer, Serialize(serializer, res));

		Assert.Equal(noblesse.Request.Command.DATA_HERO, back.command);
		Assert.Equal(3, back.serial);
		Assert.Equal(noblesse.Response.Result.SUCCESS, back.result);
		Assert.Equal(2, back.data_hero.hero_list.Count);
		noblesse.Common.HeroInfo second = back.data_hero.hero_list[1];
		Assert.Equal(2, second.uid);
		Assert.Equal(102, second.hero_index);
		Assert.Equal(20, second.level);
		Assert.True(second.is_lock);
		Assert.Equal(new[] { 2 }, second.team_list);
		Assert.Equal(5002, second.skill_list[0].skill_id);
	}

	[Fact]
	public void LoginServerRequestAndResponseRoundTrip()
	{
		// LoginManager.SendRequestNewSessionID
		login.Request sendReq = new login.Request();
		sendReq.command = login.Request.Command.COMMAND_GET_SERVER_CONNCET_INFO;
		sendReq.server_alive_check = new login.Request.ServerAliveCheck();
		sendReq.server_alive_check.user_token = "token-1";
		sendReq.server_alive_check.login_type = login.Define.LoginType.GOOGLE_STORE;

		login.Request req = Deserialize<login.Request>(loginSerializer, Serialize(loginSerializer, sendReq));
		Assert.Equal(login.Request.Command.COMMAND_GET_SERVER_CONNCET_INFO, req.command);
		Assert.Equal("token-1", req.server_alive_check.user_token);
		Assert.Equal(login.Define.LoginType.GOOGLE_STORE, req.server_alive_check.login_type);

		login.Response res = new login.Response();
		res.command = req.command;
		res.result = login.Response.Result.SUCCESS;
		res.server_alive_check = new login.Response.ServerAliveCheck();
		// A three-byte session_id checks that a bytes field keeps its length and order.
		res.server_alive_check.session_id = new byte[] { 1, 2, 3 };
		res.server_alive_check.version_num = 12;

		login.Response back = Deserialize<login.Response>(loginSerializer, Serialize(loginSerializer, res));
		Assert.Equal(login.Response.Result.SUCCESS, back.result);
		Assert.Equal(new byte[] { 1, 2, 3 }, back.server_alive_check.session_id);
		Assert.Equal(12, back.server_alive_check.version_num);
	}

	[Fact]
	public void OutOfRangeEnumOnTheWireIsRefused()
	{
		// field 1 (command), varint 12345: no command has that number
		byte[] badCommand = { 0x08, 0xB9, 0x60 };
		// Byte 0x08 is field 1 with varint wire type (1 << 3 | 0). The varint 0xB9 0x60 decodes as
		// 0x39 + (0x60 << 7) = 57 + 12288 = 12345. Deserialization must throw rather than keep an
		// undefined enum value.
		Assert.Throws<ProtoException>(() => Deserialize<noblesse.Response>(serializer, badCommand));
		// field 3 (result), varint 150: in the gap between 95 and 200
		byte[] badResult = { 0x18, 0x96, 0x01 };
		// Byte 0x18 is field 3 (3 << 3). The varint 0x96 0x01 decodes as 0x16 + (1 << 7) = 22 +
		// 128 = 150.
		Assert.Throws<ProtoException>(() => Deserialize<noblesse.Response>(serializer, badResult));
	}

	[Fact]
	public void ClientCommandNamesCarryTheirPayloadsTag()
	{
		// The same expressions as WindowDeckAndFrendSelect.GetStartPvp, WindowFriendList (my list),
		// EventLobbyCharacter.StartDeckSetting and TutorialManager.
		noblesse.Request pvp = new noblesse.Request();
		pvp.command = noblesse.Request.Command.START_PVP;
		pvp.start_pvp = new noblesse.Request.StartPVP();
		pvp.start_pvp.event_info = new noblesse.Common.EventQuestAction();
		pvp.start_pvp.cash_flag = true;
		noblesse.Request friends = new noblesse.Request();
		friends.command = noblesse.Request.Command.GET_FRIEND_LIST;
		friends.get_friend_list = new noblesse.Request.GetFriendList();
		friends.get_friend_list.type = noblesse.Define.GetFriendType.my_list;
		noblesse.Request team = new noblesse.Request();
		team.command = noblesse.Request.Command.TEAM_SETTING;
		team.team_setting = new noblesse.Request.TeamSetting();
		team.team_setting.type = noblesse.Define.TeamSettingType.TeamSetting_PartyAdd;
		noblesse.Request tutorial = new noblesse.Request();
		tutorial.command = noblesse.Request.Command.SET_TUTORIAL_LV;
		tutorial.set_tutorial_lv = new noblesse.Request.SetTutorialLv();
		tutorial.set_tutorial_lv.tutorial_lv = 2700;

		foreach (noblesse.Request req in new[] { pvp, friends, team, tutorial })
		{
			int command = 0, payloadTag = 0, field;
			using (MemoryStream ms = new MemoryStream(Serialize(serializer, req)))
			using (ProtoReader reader = ProtoReader.Create(ms, serializer, null))
			{
				// ReadFieldHeader returns 0 at the end of the stream. Every field except field 1
				// must be skipped, or the reader would read its payload bytes as the next header.
				// If several fields above 100 were present, the last one would win.
				while ((field = reader.ReadFieldHeader()) > 0)
				{
					if (field == 1) command = reader.ReadInt32();
					else { if (field > 100) payloadTag = field; reader.SkipField(); }
				}
			}
			// A zero here means no payload field above 100 was written at all.
			Assert.NotEqual(0, payloadTag);
			// For example, SET_TUTORIAL_LV passes only if set_tutorial_lv is encoded under that
			// same number as its field tag.
			Assert.Equal(payloadTag, command);
		}
	}
}
