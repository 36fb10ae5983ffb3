/*
 * Writes one object of the noblesse message model to a protobuf-net stream. It takes the numeric
 * type key that TypeModel passes to Serialize, casts the value to the type for that key and calls
 * the matching Write overload. The keys form one flat table of 332 entries, 0 through 331: the
 * Common types take 0–39, the Define types 40–55, the Request types 56–177 and the Response types
 * 178–331. Every nested type follows its enclosing type. The switch holds no state, so each call
 * is one lookup, one cast and one call that writes into the ProtoWriter the caller supplied.
 */
using noblesse;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : TypeModel
{
	/// <summary>
	/// As a protected override of protobuf-net's TypeModel, this is reached through the model's own
	/// serialization entry points, which pass the key resolved for the value's type. Key and value
	/// must therefore arrive as a pair: the key picks the cast, and the value must really be of
	/// that type. A mismatched pair, such as key 0 with a Request object, makes the cast throw
	/// InvalidCastException before Write is called. A key outside 0–331 matches no case, and with
	/// no default branch the method returns without writing anything and without raising an error.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
		// Only the integer links a key to a type here. Each key must stay equal to the key the
		// model resolves for that type. If a case is inserted or moved so that a number shifts,
		// objects would be cast to the wrong type and fail, or go to the wrong overload.
		switch(key)
		{
			// Key 0 is the outer Common type itself. The cast is what selects the overload,
			// because C# picks an overload by the argument's static type at compile time and value
			// is declared as object.
			case 0:
				Write((Common)value, dest);
				break;
			// Keys 1–39 are the types nested in Common. Every case body has the same two steps, a
			// cast and a Write call. Each then ends with break because C# does not allow control
			// to fall through into the next case.
			case 1:
				Write((Common.ActionInfo)value, dest);
				break;
			case 2:
				Write((Common.AdventureReport)value, dest);
				break;
			case 3:
				Write((Common.AttendInfo)value, dest);
				break;
			case 4:
				Write((Common.CollectionInfo)value, dest);
				break;
			case 5:
				Write((Common.CostumeData)value, dest);
				break;
			// Short type names repeat across groups: Common.EquipItem is key 6, Request.EquipItem
			// key 87 and Response.EquipItem key 216. The qualified name in each cast binds a
			// different Write overload even though the short names match.
			case 6:
				Write((Common.EquipItem)value, dest);
				break;
			case 7:
				Write((Common.EventList)value, dest);
				break;
			case 8:
				Write((Common.EventQuestAction)value, dest);
				break;
			// Key 9 is a type nested inside Common.EventQuestAction and comes right after its
			// container at key 8. A nested type has its own key and its own case, so it is
			// dispatched on its own and not through key 8.
			case 9:
				Write((Common.EventQuestAction.UpdateAction)value, dest);
				break;
			case 10:
				Write((Common.EventQuestInfo)value, dest);
				break;
			case 11:
				Write((Common.FreeGachaInfo)value, dest);
				break;
			case 12:
				Write((Common.FriendInfo)value, dest);
				break;
			case 13:
				Write((Common.GuildBattleCombatLog)value, dest);
				break;
			case 14:
				Write((Common.GuildBattleLog)value, dest);
				break;
			case 15:
				Write((Common.GuildBattleMember)value, dest);
				break;
			case 16:
				Write((Common.GuildBattleMemberInfo)value, dest);
				break;
			case 17:
				Write((Common.GuildBattlePosition)value, dest);
				break;
			case 18:
				Write((Common.GuildBattleRecord)value, dest);
				break;
			case 19:
				Write((Common.GuildBattleTeam)value, dest);
				break;
			case 20:
				Write((Common.GuildInfo)value, dest);
				break;
			case 21:
				Write((Common.GuildMember)value, dest);
				break;
			case 22:
				Write((Common.HallOfFameInfo)value, dest);
				break;
			case 23:
				Write((Common.HeroExpInfo)value, dest);
				break;
			case 24:
				Write((Common.HeroInfo)value, dest);
				break;
			case 25:
				Write((Common.HeroSkill)value, dest);
				break;
			case 26:
				Write((Common.ItemInfo)value, dest);
				break;
			case 27:
				Write((Common.MyTeamInfo)value, dest);
				break;
			case 28:
				Write((Common.PlayerSkill)value, dest);
				break;
			case 29:
				Write((Common.Profile)value, dest);
				break;
			case 30:
				Write((Common.PVPListInfo)value, dest);
				break;
			case 31:
				Write((Common.RaidGuildInfo)value, dest);
				break;
			case 32:
				Write((Common.RaidMemberInfo)value, dest);
				break;
			case 33:
				Write((Common.Receipt)value, dest);
				break;
			case 34:
				Write((Common.SecretDungeonInfo)value, dest);
				break;
			case 35:
				Write((Common.StageInfo)value, dest);
				break;
			case 36:
				Write((Common.TeamInfo)value, dest);
				break;
			case 37:
				Write((Common.TicketInfo)value, dest);
				break;
			case 38:
				Write((Common.UseGoods)value, dest);
				break;
			case 39:
				Write((Common.WaveInfo)value, dest);
				break;
			// Key 40 begins the Define group with the outer Define type. Its 15 nested types take
			// keys 41–55 and use the same cast-and-write pattern.
			case 40:
				Write((Define)value, dest);
				break;
			case 41:
				Write((Define.AccountType)value, dest);
				break;
			case 42:
				Write((Define.AttendType)value, dest);
				break;
			case 43:
				Write((Define.DungeonMode)value, dest);
				break;
			case 44:
				Write((Define.EventQuestType)value, dest);
				break;
			// Define.FriendCommand here and Request.FriendCommand at key 95 share a short name.
			// Only the qualifier in the cast decides which Write runs.
			case 45:
				Write((Define.FriendCommand)value, dest);
				break;
			case 46:
				Write((Define.GetFriendType)value, dest);
				break;
			case 47:
				Write((Define.GetPostType)value, dest);
				break;
			case 48:
				Write((Define.GuildBattleCombatResult)value, dest);
				break;
			case 49:
				Write((Define.GuildGrade)value, dest);
				break;
			case 50:
				Write((Define.GuildNewsType)value, dest);
				break;
			case 51:
				Write((Define.HallOfFameType)value, dest);
				break;
			case 52:
				Write((Define.OptionChangeType)value, dest);
				break;
			case 53:
				Write((Define.PowerWarfareType)value, dest);
				break;
			case 54:
				Write((Define.PvpListType)value, dest);
				break;
			case 55:
				Write((Define.TeamSettingType)value, dest);
				break;
			// Key 56 begins the Request group with the outer Request type. Its 121 nested types
			// follow at keys 57–177, and none of them has a further nested type in this table.
			case 56:
				Write((Request)value, dest);
				break;
			case 57:
				Write((Request.AccessReward)value, dest);
				break;
			case 58:
				Write((Request.AccountLink)value, dest);
				break;
			case 59:
				Write((Request.AddPlayerSkill)value, dest);
				break;
			case 60:
				Write((Request.AdventureEnd)value, dest);
				break;
			case 61:
				Write((Request.AdventureStart)value, dest);
				break;
			case 62:
				Write((Request.BuyShop)value, dest);
				break;
			case 63:
				Write((Request.CancelWithDrawUser)value, dest);
				break;
			case 64:
				Write((Request.ChangeNickName)value, dest);
				break;
			case 65:
				Write((Request.ChangePlayerSkill)value, dest);
				break;
			case 66:
				Write((Request.CharacterDecomposition)value, dest);
				break;
			case 67:
				Write((Request.CheckVersion)value, dest);
				break;
			case 68:
				Write((Request.ChoiceOfPowerWarfare)value, dest);
				break;
			case 69:
				Write((Request.ClearStageList)value, dest);
				break;
			case 70:
				Write((Request.CollectionReward)value, dest);
				break;
			case 71:
				Write((Request.CombinationHero)value, dest);
				break;
			case 72:
				Write((Request.Command)value, dest);
				break;
			case 73:
				Write((Request.ComposeSoulWeapon)value, dest);
				break;
			case 74:
				Write((Request.ConvertHeroStone)value, dest);
				break;
			case 75:
				Write((Request.CostumeWear)value, dest);
				break;
			case 76:
				Write((Request.CreateGuild)value, dest);
				break;
			case 77:
				Write((Request.DeleteTeamAll)value, dest);
				break;
			case 78:
				Write((Request.DirectLogin)value, dest);
				break;
			case 79:
				Write((Request.EnchantEquipItem)value, dest);
				break;
			case 80:
				Write((Request.EndDailyDungeon)value, dest);
				break;
			case 81:
				Write((Request.EndPVP)value, dest);
				break;
			case 82:
				Write((Request.EndSecretDungeon)value, dest);
				break;
			case 83:
				Write((Request.EndStoryStage)value, dest);
				break;
			case 84:
				Write((Request.EndTowerDungeon)value, dest);
				break;
			case 85:
				Write((Request.EndWaveDungeon)value, dest);
				break;
			case 86:
				Write((Request.EquipEnchantMain)value, dest);
				break;
			// Key 87 is the Request form of EquipItem, separate from keys 6 and 216. If a
			// Common.EquipItem is passed with key 87, the cast fails instead of the object being
			// written with another type's overload.
			case 87:
				Write((Request.EquipItem)value, dest);
				break;
			case 88:
				Write((Request.EquipItemAllRelease)value, dest);
				break;
			case 89:
				Write((Request.EquipOptionChange)value, dest);
				break;
			case 90:
				Write((Request.EventQuestReward)value, dest);
				break;
			case 91:
				Write((Request.EvolutionEquipItem)value, dest);
				break;
			case 92:
				Write((Request.FindAccountInfo)value, dest);
				break;
			case 93:
				Write((Request.FindFriendName)value, dest);
				break;
			case 94:
				Write((Request.FindGuildInfo)value, dest);
				break;
			case 95:
				Write((Request.FriendCommand)value, dest);
				break;
			case 96:
				Write((Request.FriendShipFight)value, dest);
				break;
			case 97:
				Write((Request.GetFriendList)value, dest);
				break;
			case 98:
				Write((Request.GetInventory)value, dest);
				break;
			case 99:
				Write((Request.GetLastLoginUpdate)value, dest);
				break;
			case 100:
				Write((Request.GetPostChoiceItem)value, dest);
				break;
			case 101:
				Write((Request.GetPostImproveItem)value, dest);
				break;
			case 102:
				Write((Request.GetPostItem)value, dest);
				break;
			case 103:
				Write((Request.GetProfileInfo)value, dest);
				break;
			case 104:
				Write((Request.GetPvpList)value, dest);
				break;
			case 105:
				Write((Request.GetQuestList)value, dest);
				break;
			case 106:
				Write((Request.GuildAccept)value, dest);
				break;
			case 107:
				Write((Request.GuildAttend)value, dest);
				break;
			case 108:
				Write((Request.GuildBattleDailyLog)value, dest);
				break;
			case 109:
				Write((Request.GuildBattleMemberCombatEnd)value, dest);
				break;
			case 110:
				Write((Request.GuildBattleMemberCombatInfo)value, dest);
				break;
			case 111:
				Write((Request.GuildBattleMemberCombatStart)value, dest);
				break;
			case 112:
				Write((Request.GuildChangeGrade)value, dest);
				break;
			case 113:
				Write((Request.GuildDetailInfo)value, dest);
				break;
			case 114:
				Write((Request.GuildEditJoinOption)value, dest);
				break;
			case 115:
				Write((Request.GuildEmblemChange)value, dest);
				break;
			case 116:
				Write((Request.GuildJoin)value, dest);
				break;
			case 117:
				Write((Request.GuildList)value, dest);
				break;
			case 118:
				Write((Request.GuildMasterChange)value, dest);
				break;
			case 119:
				Write((Request.GuildMemberKick)value, dest);
				break;
			case 120:
				Write((Request.GuildMemberMsgEdit)value, dest);
				break;
			case 121:
				Write((Request.GuildMsgEdit)value, dest);
				break;
			case 122:
				Write((Request.GuildNameChange)value, dest);
				break;
			case 123:
				Write((Request.GuildNameCheck)value, dest);
				break;
			case 124:
				Write((Request.GuildNotifyEdit)value, dest);
				break;
			case 125:
				Write((Request.GuildRaidEnd)value, dest);
				break;
			case 126:
				Write((Request.GuildRaidHeroAdd)value, dest);
				break;
			case 127:
				Write((Request.GuildRaidStart)value, dest);
				break;
			case 128:
				Write((Request.HallOfFame)value, dest);
				break;
			case 129:
				Write((Request.HeroCompose)value, dest);
				break;
			case 130:
				Write((Request.HeroEnchant)value, dest);
				break;
			case 131:
				Write((Request.HeroEvolution)value, dest);
				break;
			case 132:
				Write((Request.HeroRemodeling)value, dest);
				break;
			case 133:
				Write((Request.HeroSkillEnchant)value, dest);
				break;
			case 134:
				Write((Request.HeroTranscend)value, dest);
				break;
			case 135:
				Write((Request.HeroWake)value, dest);
				break;
			case 136:
				Write((Request.InvenExtend)value, dest);
				break;
			case 137:
				Write((Request.ItemLock)value, dest);
				break;
			case 138:
				Write((Request.LoginUser)value, dest);
				break;
			// For key 139 the value is cast to Request.PackageItemShop. Response.PackageItemShop
			// is key 286, 147 keys later. The Request and Response groups are numbered one after
			// the other, so matching request and response types do not share or mirror a key.
			case 139:
				Write((Request.PackageItemShop)value, dest);
				break;
			case 140:
				Write((Request.PowerWarfareCombatEnd)value, dest);
				break;
			case 141:
				Write((Request.PowerWarfareCombatStart)value, dest);
				break;
			case 142:
				Write((Request.PowerWarfareRank)value, dest);
				break;
			case 143:
				Write((Request.PowerWarfareZoneInfo)value, dest);
				break;
			case 144:
				Write((Request.ProfileMemo)value, dest);
				break;
			case 145:
				Write((Request.ProtocolVersion)value, dest);
				break;
			case 146:
				Write((Request.QuestReward)value, dest);
				break;
			case 147:
				Write((Request.RegisterUser)value, dest);
				break;
			case 148:
				Write((Request.RemodelingChange)value, dest);
				break;
			case 149:
				Write((Request.RewardPackageItem)value, dest);
				break;
			case 150:
				Write((Request.SaveGuildBattlePosition)value, dest);
				break;
			case 151:
				Write((Request.SellItem)value, dest);
				break;
			case 152:
				Write((Request.SendFriendPoint)value, dest);
				break;
			case 153:
				Write((Request.SetCollection)value, dest);
				break;
			case 154:
				Write((Request.SetHeroCostume)value, dest);
				break;
			case 155:
				Write((Request.SetTutorialLv)value, dest);
				break;
			case 156:
				Write((Request.StaminaBattleEnd)value, dest);
				break;
			case 157:
				Write((Request.StaminaBattleStart)value, dest);
				break;
			case 158:
				Write((Request.StartDailyDungeon)value, dest);
				break;
			case 159:
				Write((Request.StartPVP)value, dest);
				break;
			case 160:
				Write((Request.StartSecretDungeon)value, dest);
				break;
			case 161:
				Write((Request.StartStoryStage)value, dest);
				break;
			case 162:
				Write((Request.StartTowerDungeon)value, dest);
				break;
			case 163:
				Write((Request.StartWaveDungeon)value, dest);
				break;
			case 164:
				Write((Request.StoryStartReward)value, dest);
				break;
			case 165:
				Write((Request.TeamSetting)value, dest);
				break;
			case 166:
				Write((Request.TranscendingLimits)value, dest);
				break;
			case 167:
				Write((Request.TutorialStageEnd)value, dest);
				break;
			case 168:
				Write((Request.TutorialStageStart)value, dest);
				break;
			case 169:
				Write((Request.UpgradeSoulWeapon)value, dest);
				break;
			case 170:
				Write((Request.UseCoupon)value, dest);
				break;
			case 171:
				Write((Request.UseFriendSummon)value, dest);
				break;
			case 172:
				Write((Request.VisitUser)value, dest);
				break;
			case 173:
				Write((Request.WakeChange)value, dest);
				break;
			case 174:
				Write((Request.WaveDungeonInfo)value, dest);
				break;
			case 175:
				Write((Request.WaveDungeonSave)value, dest);
				break;
			case 176:
				Write((Request.WaveRankingList)value, dest);
				break;
			// Key 177 ends the Request range: 56 plus its 121 nested types reaches 177, so the
			// Response group starts at 178.
			case 177:
				Write((Request.WithDrawUser)value, dest);
				break;
			// Key 178 is the outer Response type, and keys 179–331 cover its 153 nested types.
			// Some of these go two levels deep, such as Response.CombinationList.CombiInfo.
			case 178:
				Write((Response)value, dest);
				break;
			case 179:
				Write((Response.AddPlayerSkill)value, dest);
				break;
			case 180:
				Write((Response.AdventureEnd)value, dest);
				break;
			case 181:
				Write((Response.AdventureInfo)value, dest);
				break;
			case 182:
				Write((Response.AdventureStart)value, dest);
				break;
			case 183:
				Write((Response.AttendReward)value, dest);
				break;
			case 184:
				Write((Response.BuyShop)value, dest);
				break;
			case 185:
				Write((Response.ChangeNickName)value, dest);
				break;
			case 186:
				Write((Response.CharacterDecomposition)value, dest);
				break;
			case 187:
				Write((Response.CheckGoodsList)value, dest);
				break;
			case 188:
				Write((Response.CheckJoinGuild)value, dest);
				break;
			case 189:
				Write((Response.CheckUpdate)value, dest);
				break;
			case 190:
				Write((Response.ChoiceOfPowerWarfare)value, dest);
				break;
			case 191:
				Write((Response.ClearStageList)value, dest);
				break;
			case 192:
				Write((Response.CollectionList)value, dest);
				break;
			case 193:
				Write((Response.CollectionReward)value, dest);
				break;
			case 194:
				Write((Response.CombinationHero)value, dest);
				break;
			case 195:
				Write((Response.CombinationList)value, dest);
				break;
			// Key 196 sits one level deeper than its neighbours and comes right after its
			// container at 195. The same container-then-nested order repeats at keys 206, 227,
			// 239, 246, 265, 285, 290–291, 293, 298, 310, 327 and 330.
			case 196:
				Write((Response.CombinationList.CombiInfo)value, dest);
				break;
			case 197:
				Write((Response.ComposeSoulWeapon)value, dest);
				break;
			case 198:
				Write((Response.ConvertHeroStone)value, dest);
				break;
			case 199:
				Write((Response.CostumeInfo)value, dest);
				break;
			case 200:
				Write((Response.CostumeWear)value, dest);
				break;
			case 201:
				Write((Response.CreateGuild)value, dest);
				break;
			case 202:
				Write((Response.DataBloodstone)value, dest);
				break;
			case 203:
				Write((Response.DataHero)value, dest);
				break;
			case 204:
				Write((Response.DataSoulweapon)value, dest);
				break;
			case 205:
				Write((Response.DeleteTeamAll)value, dest);
				break;
			// The nested type leaderInfo is written with a lower-case first letter, and the cast
			// must name it exactly as declared under Response.DeleteTeamAll.
			case 206:
				Write((Response.DeleteTeamAll.leaderInfo)value, dest);
				break;
			case 207:
				Write((Response.DirectLogin)value, dest);
				break;
			case 208:
				Write((Response.EnchantEquipItem)value, dest);
				break;
			case 209:
				Write((Response.EndDailyDungeon)value, dest);
				break;
			case 210:
				Write((Response.EndPVP)value, dest);
				break;
			case 211:
				Write((Response.EndSecretDungeon)value, dest);
				break;
			case 212:
				Write((Response.EndStoryStage)value, dest);
				break;
			case 213:
				Write((Response.EndTowerDungeon)value, dest);
				break;
			case 214:
				Write((Response.EndWaveDungeon)value, dest);
				break;
			case 215:
				Write((Response.EquipEnchantMain)value, dest);
				break;
			case 216:
				Write((Response.EquipItem)value, dest);
				break;
			case 217:
				Write((Response.EquipItemAllRelease)value, dest);
				break;
			case 218:
				Write((Response.EquipOptionChange)value, dest);
				break;
			case 219:
				Write((Response.EventLoginAttend)value, dest);
				break;
			case 220:
				Write((Response.EventQuestList)value, dest);
				break;
			case 221:
				Write((Response.EvolutionEquipItem)value, dest);
				break;
			case 222:
				Write((Response.FindAccountInfo)value, dest);
				break;
			case 223:
				Write((Response.FindFriendName)value, dest);
				break;
			case 224:
				Write((Response.FindGuildInfo)value, dest);
				break;
			case 225:
				Write((Response.FriendShipFight)value, dest);
				break;
			case 226:
				Write((Response.GetBuyPackageItem)value, dest);
				break;
			case 227:
				Write((Response.GetBuyPackageItem.PackageInfo)value, dest);
				break;
			case 228:
				Write((Response.GetEventList)value, dest);
				break;
			case 229:
				Write((Response.GetFriendList)value, dest);
				break;
			// The guild battle position appears under three keys: Common.GuildBattlePosition at
			// 17, Request.SaveGuildBattlePosition at 150 and this Response type at 230. Keys are
			// tied to individual types, not to features.
			case 230:
				Write((Response.GetGuildBattlePosition)value, dest);
				break;
			case 231:
				Write((Response.GetGuildInfo)value, dest);
				break;
			case 232:
				Write((Response.GetGuildMember)value, dest);
				break;
			case 233:
				Write((Response.GetInventory)value, dest);
				break;
			case 234:
				Write((Response.GetLastLoginUpdate)value, dest);
				break;
			case 235:
				Write((Response.GetPostChoiceItem)value, dest);
				break;
			case 236:
				Write((Response.GetPostImproveItem)value, dest);
				break;
			case 237:
				Write((Response.GetPostItem)value, dest);
				break;
			case 238:
				Write((Response.GetPostList)value, dest);
				break;
			case 239:
				Write((Response.GetPostList.PostInfo)value, dest);
				break;
			case 240:
				Write((Response.GetProfileInfo)value, dest);
				break;
			case 241:
				Write((Response.GetPvpInfo)value, dest);
				break;
			case 242:
				Write((Response.GetPvpList)value, dest);
				break;
			case 243:
				Write((Response.GetQuestList)value, dest);
				break;
			case 244:
				Write((Response.GetTeamList)value, dest);
				break;
			case 245:
				Write((Response.GetUserInfo)value, dest);
				break;
			case 246:
				Write((Response.GetUserInfo.RematchPvp)value, dest);
				break;
			case 247:
				Write((Response.GuildAccept)value, dest);
				break;
			case 248:
				Write((Response.GuildAttend)value, dest);
				break;
			case 249:
				Write((Response.GuildBattleDailyLog)value, dest);
				break;
			case 250:
				Write((Response.GuildBattleEnter)value, dest);
				break;
			case 251:
				Write((Response.GuildBattleInfo)value, dest);
				break;
			case 252:
				Write((Response.GuildBattleLog)value, dest);
				break;
			case 253:
				Write((Response.GuildBattleMemberCombatEnd)value, dest);
				break;
			case 254:
				Write((Response.GuildBattleMemberCombatInfo)value, dest);
				break;
			case 255:
				Write((Response.GuildBattleMemberCombatStart)value, dest);
				break;
			case 256:
				Write((Response.GuildBattleRank)value, dest);
				break;
			case 257:
				Write((Response.GuildDetailInfo)value, dest);
				break;
			case 258:
				Write((Response.GuildJoin)value, dest);
				break;
			case 259:
				Write((Response.GuildList)value, dest);
				break;
			case 260:
				Write((Response.GuildMasterChange)value, dest);
				break;
			case 261:
				Write((Response.GuildMemberKick)value, dest);
				break;
			case 262:
				Write((Response.GuildMemberRaidInfo)value, dest);
				break;
			case 263:
				Write((Response.GuildNameChange)value, dest);
				break;
			case 264:
				Write((Response.GuildNewsList)value, dest);
				break;
			case 265:
				Write((Response.GuildNewsList.NewsInfo)value, dest);
				break;
			case 266:
				Write((Response.GuildRaidDamageRank)value, dest);
				break;
			case 267:
				Write((Response.GuildRaidEnd)value, dest);
				break;
			case 268:
				Write((Response.GuildRaidHeorReward)value, dest);
				break;
			case 269:
				Write((Response.GuildRaidInfo)value, dest);
				break;
			case 270:
				Write((Response.GuildRaidRank)value, dest);
				break;
			case 271:
				Write((Response.GuildRaidStart)value, dest);
				break;
			case 272:
				Write((Response.HallOfFame)value, dest);
				break;
			case 273:
				Write((Response.HeroCompose)value, dest);
				break;
			case 274:
				Write((Response.HeroEnchant)value, dest);
				break;
			case 275:
				Write((Response.HeroEvolution)value, dest);
				break;
			case 276:
				Write((Response.HeroRemodeling)value, dest);
				break;
			case 277:
				Write((Response.HeroSkillEnchant)value, dest);
				break;
			case 278:
				Write((Response.HeroTranscend)value, dest);
				break;
			case 279:
				Write((Response.HeroWake)value, dest);
				break;
			case 280:
				Write((Response.HotDealShopList)value, dest);
				break;
			case 281:
				Write((Response.InvenExtend)value, dest);
				break;
			case 282:
				Write((Response.ItemLock)value, dest);
				break;
			case 283:
				Write((Response.LoginUser)value, dest);
				break;
			case 284:
				Write((Response.MyHotDealBuyList)value, dest);
				break;
			case 285:
				Write((Response.MyHotDealBuyList.BuyInfo)value, dest);
				break;
			case 286:
				Write((Response.PackageItemShop)value, dest);
				break;
			case 287:
				Write((Response.PowerWarfareCombatEnd)value, dest);
				break;
			case 288:
				Write((Response.PowerWarfareCombatStart)value, dest);
				break;
			case 289:
				Write((Response.PowerWarfareInfo)value, dest);
				break;
			// Keys 290 and 291 are two sibling types inside Response.PowerWarfareInfo at 289. A
			// container with several nested types takes a run of consecutive keys right after its
			// own key.
			case 290:
				Write((Response.PowerWarfareInfo.PowerWarfareReport)value, dest);
				break;
			case 291:
				Write((Response.PowerWarfareInfo.PowerWarfareZoneReport)value, dest);
				break;
			case 292:
				Write((Response.PowerWarfareRank)value, dest);
				break;
			case 293:
				Write((Response.PowerWarfareRank.PowerWarfareZoneRank)value, dest);
				break;
			case 294:
				Write((Response.PowerWarfareZoneInfo)value, dest);
				break;
			case 295:
				Write((Response.PvpGuageReward)value, dest);
				break;
			case 296:
				Write((Response.PvpRankReward)value, dest);
				break;
			case 297:
				Write((Response.PvpRecord)value, dest);
				break;
			case 298:
				Write((Response.PvpRecord.RecordInfo)value, dest);
				break;
			case 299:
				Write((Response.RegisterUser)value, dest);
				break;
			case 300:
				Write((Response.RemodelingChange)value, dest);
				break;
			case 301:
				Write((Response.Result)value, dest);
				break;
			case 302:
				Write((Response.SecretDungeonList)value, dest);
				break;
			case 303:
				Write((Response.SellItem)value, dest);
				break;
			case 304:
				Write((Response.SendFriendPoint)value, dest);
				break;
			case 305:
				Write((Response.SetCollection)value, dest);
				break;
			case 306:
				Write((Response.SetHeroCostume)value, dest);
				break;
			case 307:
				Write((Response.SetTutorialLv)value, dest);
				break;
			case 308:
				Write((Response.StaminaBattleEnd)value, dest);
				break;
			// StaminaBattleInfo at 309 is followed by its nested BattleLog at 310 and then by
			// StaminaBattleRank at 311. The nested entry breaks the run of sibling types inside
			// the Response group.
			case 309:
				Write((Response.StaminaBattleInfo)value, dest);
				break;
			case 310:
				Write((Response.StaminaBattleInfo.BattleLog)value, dest);
				break;
			case 311:
				Write((Response.StaminaBattleRank)value, dest);
				break;
			case 312:
				Write((Response.StaminaBattleReMatch)value, dest);
				break;
			case 313:
				Write((Response.StartDailyDungeon)value, dest);
				break;
			case 314:
				Write((Response.StartPVP)value, dest);
				break;
			case 315:
				Write((Response.StartSecretDungeon)value, dest);
				break;
			case 316:
				Write((Response.StartStoryStage)value, dest);
				break;
			case 317:
				Write((Response.StartTowerDungeon)value, dest);
				break;
			case 318:
				Write((Response.StartWaveDungeon)value, dest);
				break;
			case 319:
				Write((Response.StoryStartReward)value, dest);
				break;
			case 320:
				Write((Response.TeamSetting)value, dest);
				break;
			case 321:
				Write((Response.TranscendingLimits)value, dest);
				break;
			case 322:
				Write((Response.TutorialStageEnd)value, dest);
				break;
			case 323:
				Write((Response.UpgradeSoulWeapon)value, dest);
				break;
			case 324:
				Write((Response.VisitUser)value, dest);
				break;
			case 325:
				Write((Response.WakeChange)value, dest);
				break;
			case 326:
				Write((Response.WaveDungeonInfo)value, dest);
				break;
			case 327:
				Write((Response.WaveDungeonInfo.WaveList)value, dest);
				break;
			case 328:
				Write((Response.WaveGuageReward)value, dest);
				break;
			case 329:
				Write((Response.WaveRankingList)value, dest);
				break;
			case 330:
				Write((Response.WaveRankingList.WaveRank)value, dest);
				break;
			// Key 331 is the highest key handled. With keys starting at 0, the table covers 332
			// types, and any larger or negative key passes the last case without a match.
			case 331:
				Write((Response.WaveRankReward)value, dest);
				// After this break the method returns. dest belongs to the caller and is neither
				// flushed nor closed here, so whatever the chosen Write produced stays in the
				// writer for the caller to continue.
				break;
		}
	}
}
