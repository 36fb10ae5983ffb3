/*
 * Routes a protobuf-net read to the method for one type, chosen by an integer key. The TypeModel
 * base calls this Deserialize override with the key for the wanted type, an existing instance or
 * null, and the ProtoReader to read from. A single switch maps each key from 0 to 331 to one
 * method. Most keys cast the instance to their type and call a Read overload, and that cast's
 * static type is what picks the overload at compile time. Keys 41 to 55, 72, 145 and 301 pass the
 * uncast object to _41 to _55, _72, _145 and _301 instead. The chosen method's return value goes
 * back unchanged, and an unknown key yields null.
 */
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class noblesse_serializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Keeps the TypeModel signature so the base class can dispatch here. The key selects the type,
    /// value is the instance to fill or null, and source is the caller's reader. The method holds
    /// no state and never touches source itself, so every byte consumed is consumed by the method
    /// the key selects. Any object the switch produces, including null, is returned as is.
    /// </summary>
    protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source)
    {
        // These numbers are the model's identifiers for its types, so this table must agree with
        // whatever gives the base class its keys. If a type is added or the numbers shift on one
        // side only, the bytes go to the method for a different type: either the cast throws or
        // the wrong reader runs without complaint. The cases run from 0 to 331 with no gaps, so
        // every key in that range reaches exactly one method.
        switch(key) {
        // The cast chooses the Read overload at compile time and checks the instance at run time.
        // For a reference type, a null value passes through the cast. A non-null value of another
        // type throws InvalidCastException before any reading starts, which leaves source where it
        // was.
        case 0: return Read((global::noblesse.Common)value, source);
        // Example: key 1 with a null value becomes Read((global::noblesse.Common.ActionInfo)null,
        // source), and whatever that Read returns is the result of Deserialize. With key 1 and an
        // instance of an unrelated class, the cast fails and no Read call is made.
        case 1: return Read((global::noblesse.Common.ActionInfo)value, source);
        case 2: return Read((global::noblesse.Common.AdventureReport)value, source);
        case 3: return Read((global::noblesse.Common.AttendInfo)value, source);
        case 4: return Read((global::noblesse.Common.CollectionInfo)value, source);
        case 5: return Read((global::noblesse.Common.CostumeData)value, source);
        case 6: return Read((global::noblesse.Common.EquipItem)value, source);
        case 7: return Read((global::noblesse.Common.EventList)value, source);
        case 8: return Read((global::noblesse.Common.EventQuestAction)value, source);
        // Nested types get their own key and their own overload. Key 9 reaches the reader for
        // EventQuestAction.UpdateAction, not the one for EventQuestAction at key 8. A key that is
        // off by one between an outer type and its nested type still compiles, but it runs the
        // wrong overload.
        case 9: return Read((global::noblesse.Common.EventQuestAction.UpdateAction)value, source);
        case 10: return Read((global::noblesse.Common.EventQuestInfo)value, source);
        case 11: return Read((global::noblesse.Common.FreeGachaInfo)value, source);
        case 12: return Read((global::noblesse.Common.FriendInfo)value, source);
        case 13: return Read((global::noblesse.Common.GuildBattleCombatLog)value, source);
        case 14: return Read((global::noblesse.Common.GuildBattleLog)value, source);
        case 15: return Read((global::noblesse.Common.GuildBattleMember)value, source);
        case 16: return Read((global::noblesse.Common.GuildBattleMemberInfo)value, source);
        case 17: return Read((global::noblesse.Common.GuildBattlePosition)value, source);
        case 18: return Read((global::noblesse.Common.GuildBattleRecord)value, source);
        case 19: return Read((global::noblesse.Common.GuildBattleTeam)value, source);
        case 20: return Read((global::noblesse.Common.GuildInfo)value, source);
        case 21: return Read((global::noblesse.Common.GuildMember)value, source);
        case 22: return Read((global::noblesse.Common.HallOfFameInfo)value, source);
        case 23: return Read((global::noblesse.Common.HeroExpInfo)value, source);
        case 24: return Read((global::noblesse.Common.HeroInfo)value, source);
        case 25: return Read((global::noblesse.Common.HeroSkill)value, source);
        case 26: return Read((global::noblesse.Common.ItemInfo)value, source);
        case 27: return Read((global::noblesse.Common.MyTeamInfo)value, source);
        case 28: return Read((global::noblesse.Common.PlayerSkill)value, source);
        case 29: return Read((global::noblesse.Common.Profile)value, source);
        case 30: return Read((global::noblesse.Common.PVPListInfo)value, source);
        case 31: return Read((global::noblesse.Common.RaidGuildInfo)value, source);
        case 32: return Read((global::noblesse.Common.RaidMemberInfo)value, source);
        case 33: return Read((global::noblesse.Common.Receipt)value, source);
        case 34: return Read((global::noblesse.Common.SecretDungeonInfo)value, source);
        case 35: return Read((global::noblesse.Common.StageInfo)value, source);
        case 36: return Read((global::noblesse.Common.TeamInfo)value, source);
        case 37: return Read((global::noblesse.Common.TicketInfo)value, source);
        case 38: return Read((global::noblesse.Common.UseGoods)value, source);
        case 39: return Read((global::noblesse.Common.WaveInfo)value, source);
        // Key 40 casts to noblesse.Define, which is not under noblesse.Common. The keys step
        // straight from the last Common type at 39 to 40 with no gap, so a key number alone does
        // not show where a type sits in the naming.
        case 40: return Read((global::noblesse.Define)value, source);
        // Keys 41 to 55 take a different path: value goes on as a plain object with no cast. Any
        // type check or conversion for these keys therefore happens inside _41 through _55, and a
        // mismatched instance is not rejected at this point.
        case 41: return _41(value, source);
        case 42: return _42(value, source);
        case 43: return _43(value, source);
        case 44: return _44(value, source);
        case 45: return _45(value, source);
        case 46: return _46(value, source);
        case 47: return _47(value, source);
        // These calls have no cast, so the compiler cannot catch a case wired to the wrong method.
        // The case number and the method's suffix are the only link between them, and from 41 to
        // 55 they match one to one.
        case 48: return _48(value, source);
        case 49: return _49(value, source);
        case 50: return _50(value, source);
        case 51: return _51(value, source);
        case 52: return _52(value, source);
        case 53: return _53(value, source);
        case 54: return _54(value, source);
        case 55: return _55(value, source);
        // Key 56 starts the cases whose casts name noblesse.Request and the types under it. The
        // keys carry straight on from 55, so the numbering is one sequence across all groups and
        // does not restart for each.
        case 56: return Read((global::noblesse.Request)value, source);
        case 57: return Read((global::noblesse.Request.AccessReward)value, source);
        case 58: return Read((global::noblesse.Request.AccountLink)value, source);
        case 59: return Read((global::noblesse.Request.AddPlayerSkill)value, source);
        case 60: return Read((global::noblesse.Request.AdventureEnd)value, source);
        case 61: return Read((global::noblesse.Request.AdventureStart)value, source);
        case 62: return Read((global::noblesse.Request.BuyShop)value, source);
        case 63: return Read((global::noblesse.Request.CancelWithDrawUser)value, source);
        case 64: return Read((global::noblesse.Request.ChangeNickName)value, source);
        case 65: return Read((global::noblesse.Request.ChangePlayerSkill)value, source);
        case 66: return Read((global::noblesse.Request.CharacterDecomposition)value, source);
        case 67: return Read((global::noblesse.Request.CheckVersion)value, source);
        case 68: return Read((global::noblesse.Request.ChoiceOfPowerWarfare)value, source);
        case 69: return Read((global::noblesse.Request.ClearStageList)value, source);
        case 70: return Read((global::noblesse.Request.CollectionReward)value, source);
        case 71: return Read((global::noblesse.Request.CombinationHero)value, source);
        // Key 72 interrupts the typed Read calls inside the Request group and goes to _72 with the
        // uncast object, the same way as keys 41 to 55. This switch names no type for key 72, so
        // turning it into a Read call would first need that type to be known.
        case 72: return _72(value, source);
        case 73: return Read((global::noblesse.Request.ComposeSoulWeapon)value, source);
        case 74: return Read((global::noblesse.Request.ConvertHeroStone)value, source);
        case 75: return Read((global::noblesse.Request.CostumeWear)value, source);
        case 76: return Read((global::noblesse.Request.CreateGuild)value, source);
        case 77: return Read((global::noblesse.Request.DeleteTeamAll)value, source);
        case 78: return Read((global::noblesse.Request.DirectLogin)value, source);
        case 79: return Read((global::noblesse.Request.EnchantEquipItem)value, source);
        case 80: return Read((global::noblesse.Request.EndDailyDungeon)value, source);
        case 81: return Read((global::noblesse.Request.EndPVP)value, source);
        case 82: return Read((global::noblesse.Request.EndSecretDungeon)value, source);
        case 83: return Read((global::noblesse.Request.EndStoryStage)value, source);
        case 84: return Read((global::noblesse.Request.EndTowerDungeon)value, source);
        case 85: return Read((global::noblesse.Request.EndWaveDungeon)value, source);
        case 86: return Read((global::noblesse.Request.EquipEnchantMain)value, source);
        case 87: return Read((global::noblesse.Request.EquipItem)value, source);
        case 88: return Read((global::noblesse.Request.EquipItemAllRelease)value, source);
        case 89: return Read((global::noblesse.Request.EquipOptionChange)value, source);
        case 90: return Read((global::noblesse.Request.EventQuestReward)value, source);
        case 91: return Read((global::noblesse.Request.EvolutionEquipItem)value, source);
        case 92: return Read((global::noblesse.Request.FindAccountInfo)value, source);
        case 93: return Read((global::noblesse.Request.FindFriendName)value, source);
        case 94: return Read((global::noblesse.Request.FindGuildInfo)value, source);
        case 95: return Read((global::noblesse.Request.FriendCommand)value, source);
        case 96: return Read((global::noblesse.Request.FriendShipFight)value, source);
        case 97: return Read((global::noblesse.Request.GetFriendList)value, source);
        case 98: return Read((global::noblesse.Request.GetInventory)value, source);
        case 99: return Read((global::noblesse.Request.GetLastLoginUpdate)value, source);
        case 100: return Read((global::noblesse.Request.GetPostChoiceItem)value, source);
        case 101: return Read((global::noblesse.Request.GetPostImproveItem)value, source);
        case 102: return Read((global::noblesse.Request.GetPostItem)value, source);
        case 103: return Read((global::noblesse.Request.GetProfileInfo)value, source);
        case 104: return Read((global::noblesse.Request.GetPvpList)value, source);
        case 105: return Read((global::noblesse.Request.GetQuestList)value, source);
        case 106: return Read((global::noblesse.Request.GuildAccept)value, source);
        case 107: return Read((global::noblesse.Request.GuildAttend)value, source);
        case 108: return Read((global::noblesse.Request.GuildBattleDailyLog)value, source);
        case 109: return Read((global::noblesse.Request.GuildBattleMemberCombatEnd)value, source);
        case 110: return Read((global::noblesse.Request.GuildBattleMemberCombatInfo)value, source);
        case 111: return Read((global::noblesse.Request.GuildBattleMemberCombatStart)value, source);
        case 112: return Read((global::noblesse.Request.GuildChangeGrade)value, source);
        case 113: return Read((global::noblesse.Request.GuildDetailInfo)value, source);
        case 114: return Read((global::noblesse.Request.GuildEditJoinOption)value, source);
        case 115: return Read((global::noblesse.Request.GuildEmblemChange)value, source);
        case 116: return Read((global::noblesse.Request.GuildJoin)value, source);
        case 117: return Read((global::noblesse.Request.GuildList)value, source);
        case 118: return Read((global::noblesse.Request.GuildMasterChange)value, source);
        case 119: return Read((global::noblesse.Request.GuildMemberKick)value, source);
        case 120: return Read((global::noblesse.Request.GuildMemberMsgEdit)value, source);
        case 121: return Read((global::noblesse.Request.GuildMsgEdit)value, source);
        case 122: return Read((global::noblesse.Request.GuildNameChange)value, source);
        case 123: return Read((global::noblesse.Request.GuildNameCheck)value, source);
        case 124: return Read((global::noblesse.Request.GuildNotifyEdit)value, source);
        case 125: return Read((global::noblesse.Request.GuildRaidEnd)value, source);
        case 126: return Read((global::noblesse.Request.GuildRaidHeroAdd)value, source);
        case 127: return Read((global::noblesse.Request.GuildRaidStart)value, source);
        case 128: return Read((global::noblesse.Request.HallOfFame)value, source);
        case 129: return Read((global::noblesse.Request.HeroCompose)value, source);
        case 130: return Read((global::noblesse.Request.HeroEnchant)value, source);
        case 131: return Read((global::noblesse.Request.HeroEvolution)value, source);
        case 132: return Read((global::noblesse.Request.HeroRemodeling)value, source);
        case 133: return Read((global::noblesse.Request.HeroSkillEnchant)value, source);
        case 134: return Read((global::noblesse.Request.HeroTranscend)value, source);
        case 135: return Read((global::noblesse.Request.HeroWake)value, source);
        case 136: return Read((global::noblesse.Request.InvenExtend)value, source);
        case 137: return Read((global::noblesse.Request.ItemLock)value, source);
        // Request and Response types with the same short name have unrelated keys. ChangeNickName
        // is 64 and 185, an offset of 121, while LoginUser is 138 and 283, an offset of 145. One
        // key therefore cannot be worked out from the other.
        case 138: return Read((global::noblesse.Request.LoginUser)value, source);
        case 139: return Read((global::noblesse.Request.PackageItemShop)value, source);
        case 140: return Read((global::noblesse.Request.PowerWarfareCombatEnd)value, source);
        case 141: return Read((global::noblesse.Request.PowerWarfareCombatStart)value, source);
        case 142: return Read((global::noblesse.Request.PowerWarfareRank)value, source);
        case 143: return Read((global::noblesse.Request.PowerWarfareZoneInfo)value, source);
        case 144: return Read((global::noblesse.Request.ProfileMemo)value, source);
        // Like key 72, key 145 goes to its own method, _145, and gets no cast or overload choice
        // here. When keys are renumbered, both the case label and the method name it calls need
        // checking.
        case 145: return _145(value, source);
        case 146: return Read((global::noblesse.Request.QuestReward)value, source);
        case 147: return Read((global::noblesse.Request.RegisterUser)value, source);
        case 148: return Read((global::noblesse.Request.RemodelingChange)value, source);
        case 149: return Read((global::noblesse.Request.RewardPackageItem)value, source);
        case 150: return Read((global::noblesse.Request.SaveGuildBattlePosition)value, source);
        case 151: return Read((global::noblesse.Request.SellItem)value, source);
        case 152: return Read((global::noblesse.Request.SendFriendPoint)value, source);
        case 153: return Read((global::noblesse.Request.SetCollection)value, source);
        case 154: return Read((global::noblesse.Request.SetHeroCostume)value, source);
        case 155: return Read((global::noblesse.Request.SetTutorialLv)value, source);
        case 156: return Read((global::noblesse.Request.StaminaBattleEnd)value, source);
        case 157: return Read((global::noblesse.Request.StaminaBattleStart)value, source);
        case 158: return Read((global::noblesse.Request.StartDailyDungeon)value, source);
        case 159: return Read((global::noblesse.Request.StartPVP)value, source);
        case 160: return Read((global::noblesse.Request.StartSecretDungeon)value, source);
        case 161: return Read((global::noblesse.Request.StartStoryStage)value, source);
        case 162: return Read((global::noblesse.Request.StartTowerDungeon)value, source);
        case 163: return Read((global::noblesse.Request.StartWaveDungeon)value, source);
        case 164: return Read((global::noblesse.Request.StoryStartReward)value, source);
        case 165: return Read((global::noblesse.Request.TeamSetting)value, source);
        case 166: return Read((global::noblesse.Request.TranscendingLimits)value, source);
        case 167: return Read((global::noblesse.Request.TutorialStageEnd)value, source);
        case 168: return Read((global::noblesse.Request.TutorialStageStart)value, source);
        case 169: return Read((global::noblesse.Request.UpgradeSoulWeapon)value, source);
        case 170: return Read((global::noblesse.Request.UseCoupon)value, source);
        case 171: return Read((global::noblesse.Request.UseFriendSummon)value, source);
        case 172: return Read((global::noblesse.Request.VisitUser)value, source);
        case 173: return Read((global::noblesse.Request.WakeChange)value, source);
        case 174: return Read((global::noblesse.Request.WaveDungeonInfo)value, source);
        case 175: return Read((global::noblesse.Request.WaveDungeonSave)value, source);
        case 176: return Read((global::noblesse.Request.WaveRankingList)value, source);
        case 177: return Read((global::noblesse.Request.WithDrawUser)value, source);
        // Key 178 opens the Response group with noblesse.Response itself, and the types under it
        // follow from 179. A short name can appear in both groups, such as AddPlayerSkill at 59
        // and 179, and only the full type in the cast tells the two readers apart.
        case 178: return Read((global::noblesse.Response)value, source);
        case 179: return Read((global::noblesse.Response.AddPlayerSkill)value, source);
        case 180: return Read((global::noblesse.Response.AdventureEnd)value, source);
        case 181: return Read((global::noblesse.Response.AdventureInfo)value, source);
        case 182: return Read((global::noblesse.Response.AdventureStart)value, source);
        case 183: return Read((global::noblesse.Response.AttendReward)value, source);
        case 184: return Read((global::noblesse.Response.BuyShop)value, source);
        case 185: return Read((global::noblesse.Response.ChangeNickName)value, source);
        case 186: return Read((global::noblesse.Response.CharacterDecomposition)value, source);
        case 187: return Read((global::noblesse.Response.CheckGoodsList)value, source);
        case 188: return Read((global::noblesse.Response.CheckJoinGuild)value, source);
        case 189: return Read((global::noblesse.Response.CheckUpdate)value, source);
        case 190: return Read((global::noblesse.Response.ChoiceOfPowerWarfare)value, source);
        case 191: return Read((global::noblesse.Response.ClearStageList)value, source);
        case 192: return Read((global::noblesse.Response.CollectionList)value, source);
        case 193: return Read((global::noblesse.Response.CollectionReward)value, source);
        case 194: return Read((global::noblesse.Response.CombinationHero)value, source);
        case 195: return Read((global::noblesse.Response.CombinationList)value, source);
        case 196: return Read((global::noblesse.Response.CombinationList.CombiInfo)value, source);
        case 197: return Read((global::noblesse.Response.ComposeSoulWeapon)value, source);
        case 198: return Read((global::noblesse.Response.ConvertHeroStone)value, source);
        case 199: return Read((global::noblesse.Response.CostumeInfo)value, source);
        case 200: return Read((global::noblesse.Response.CostumeWear)value, source);
        case 201: return Read((global::noblesse.Response.CreateGuild)value, source);
        case 202: return Read((global::noblesse.Response.DataBloodstone)value, source);
        case 203: return Read((global::noblesse.Response.DataHero)value, source);
        case 204: return Read((global::noblesse.Response.DataSoulweapon)value, source);
        case 205: return Read((global::noblesse.Response.DeleteTeamAll)value, source);
        // Key 206 casts to DeleteTeamAll.leaderInfo, spelled exactly as declared with a lower-case
        // first letter. Renaming it only here would stop this file from compiling.
        case 206: return Read((global::noblesse.Response.DeleteTeamAll.leaderInfo)value, source);
        case 207: return Read((global::noblesse.Response.DirectLogin)value, source);
        case 208: return Read((global::noblesse.Response.EnchantEquipItem)value, source);
        case 209: return Read((global::noblesse.Response.EndDailyDungeon)value, source);
        case 210: return Read((global::noblesse.Response.EndPVP)value, source);
        case 211: return Read((global::noblesse.Response.EndSecretDungeon)value, source);
        case 212: return Read((global::noblesse.Response.EndStoryStage)value, source);
        case 213: return Read((global::noblesse.Response.EndTowerDungeon)value, source);
        case 214: return Read((global::noblesse.Response.EndWaveDungeon)value, source);
        case 215: return Read((global::noblesse.Response.EquipEnchantMain)value, source);
        // Three types share the short name EquipItem: noblesse.Common.EquipItem at 6,
        // noblesse.Request.EquipItem at 87 and noblesse.Response.EquipItem at 216. Each has its
        // own key and its own overload.
        case 216: return Read((global::noblesse.Response.EquipItem)value, source);
        case 217: return Read((global::noblesse.Response.EquipItemAllRelease)value, source);
        case 218: return Read((global::noblesse.Response.EquipOptionChange)value, source);
        case 219: return Read((global::noblesse.Response.EventLoginAttend)value, source);
        case 220: return Read((global::noblesse.Response.EventQuestList)value, source);
        case 221: return Read((global::noblesse.Response.EvolutionEquipItem)value, source);
        case 222: return Read((global::noblesse.Response.FindAccountInfo)value, source);
        case 223: return Read((global::noblesse.Response.FindFriendName)value, source);
        case 224: return Read((global::noblesse.Response.FindGuildInfo)value, source);
        case 225: return Read((global::noblesse.Response.FriendShipFight)value, source);
        case 226: return Read((global::noblesse.Response.GetBuyPackageItem)value, source);
        case 227: return Read((global::noblesse.Response.GetBuyPackageItem.PackageInfo)value, source);
        case 228: return Read((global::noblesse.Response.GetEventList)value, source);
        case 229: return Read((global::noblesse.Response.GetFriendList)value, source);
        case 230: return Read((global::noblesse.Response.GetGuildBattlePosition)value, source);
        case 231: return Read((global::noblesse.Response.GetGuildInfo)value, source);
        case 232: return Read((global::noblesse.Response.GetGuildMember)value, source);
        case 233: return Read((global::noblesse.Response.GetInventory)value, source);
        case 234: return Read((global::noblesse.Response.GetLastLoginUpdate)value, source);
        case 235: return Read((global::noblesse.Response.GetPostChoiceItem)value, source);
        case 236: return Read((global::noblesse.Response.GetPostImproveItem)value, source);
        case 237: return Read((global::noblesse.Response.GetPostItem)value, source);
        case 238: return Read((global::noblesse.Response.GetPostList)value, source);
        case 239: return Read((global::noblesse.Response.GetPostList.PostInfo)value, source);
        case 240: return Read((global::noblesse.Response.GetProfileInfo)value, source);
        case 241: return Read((global::noblesse.Response.GetPvpInfo)value, source);
        case 242: return Read((global::noblesse.Response.GetPvpList)value, source);
        case 243: return Read((global::noblesse.Response.GetQuestList)value, source);
        case 244: return Read((global::noblesse.Response.GetTeamList)value, source);
        case 245: return Read((global::noblesse.Response.GetUserInfo)value, source);
        case 246: return Read((global::noblesse.Response.GetUserInfo.RematchPvp)value, source);
        case 247: return Read((global::noblesse.Response.GuildAccept)value, source);
        case 248: return Read((global::noblesse.Response.GuildAttend)value, source);
        case 249: return Read((global::noblesse.Response.GuildBattleDailyLog)value, source);
        case 250: return Read((global::noblesse.Response.GuildBattleEnter)value, source);
        case 251: return Read((global::noblesse.Response.GuildBattleInfo)value, source);
        case 252: return Read((global::noblesse.Response.GuildBattleLog)value, source);
        case 253: return Read((global::noblesse.Response.GuildBattleMemberCombatEnd)value, source);
        case 254: return Read((global::noblesse.Response.GuildBattleMemberCombatInfo)value, source);
        case 255: return Read((global::noblesse.Response.GuildBattleMemberCombatStart)value, source);
        case 256: return Read((global::noblesse.Response.GuildBattleRank)value, source);
        case 257: return Read((global::noblesse.Response.GuildDetailInfo)value, source);
        case 258: return Read((global::noblesse.Response.GuildJoin)value, source);
        case 259: return Read((global::noblesse.Response.GuildList)value, source);
        case 260: return Read((global::noblesse.Response.GuildMasterChange)value, source);
        case 261: return Read((global::noblesse.Response.GuildMemberKick)value, source);
        case 262: return Read((global::noblesse.Response.GuildMemberRaidInfo)value, source);
        case 263: return Read((global::noblesse.Response.GuildNameChange)value, source);
        case 264: return Read((global::noblesse.Response.GuildNewsList)value, source);
        case 265: return Read((global::noblesse.Response.GuildNewsList.NewsInfo)value, source);
        case 266: return Read((global::noblesse.Response.GuildRaidDamageRank)value, source);
        case 267: return Read((global::noblesse.Response.GuildRaidEnd)value, source);
        case 268: return Read((global::noblesse.Response.GuildRaidHeorReward)value, source);
        case 269: return Read((global::noblesse.Response.GuildRaidInfo)value, source);
        case 270: return Read((global::noblesse.Response.GuildRaidRank)value, source);
        case 271: return Read((global::noblesse.Response.GuildRaidStart)value, source);
        case 272: return Read((global::noblesse.Response.HallOfFame)value, source);
        case 273: return Read((global::noblesse.Response.HeroCompose)value, source);
        case 274: return Read((global::noblesse.Response.HeroEnchant)value, source);
        case 275: return Read((global::noblesse.Response.HeroEvolution)value, source);
        case 276: return Read((global::noblesse.Response.HeroRemodeling)value, source);
        case 277: return Read((global::noblesse.Response.HeroSkillEnchant)value, source);
        case 278: return Read((global::noblesse.Response.HeroTranscend)value, source);
        case 279: return Read((global::noblesse.Response.HeroWake)value, source);
        case 280: return Read((global::noblesse.Response.HotDealShopList)value, source);
        case 281: return Read((global::noblesse.Response.InvenExtend)value, source);
        case 282: return Read((global::noblesse.Response.ItemLock)value, source);
        case 283: return Read((global::noblesse.Response.LoginUser)value, source);
        case 284: return Read((global::noblesse.Response.MyHotDealBuyList)value, source);
        case 285: return Read((global::noblesse.Response.MyHotDealBuyList.BuyInfo)value, source);
        case 286: return Read((global::noblesse.Response.PackageItemShop)value, source);
        case 287: return Read((global::noblesse.Response.PowerWarfareCombatEnd)value, source);
        case 288: return Read((global::noblesse.Response.PowerWarfareCombatStart)value, source);
        // Keys 289 to 291 cover PowerWarfareInfo and two types nested in it, and each of the three
        // has its own key and reader. This switch has no single key that reads the outer type
        // together with its nested ones.
        case 289: return Read((global::noblesse.Response.PowerWarfareInfo)value, source);
        case 290: return Read((global::noblesse.Response.PowerWarfareInfo.PowerWarfareReport)value, source);
        case 291: return Read((global::noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport)value, source);
        case 292: return Read((global::noblesse.Response.PowerWarfareRank)value, source);
        case 293: return Read((global::noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank)value, source);
        case 294: return Read((global::noblesse.Response.PowerWarfareZoneInfo)value, source);
        case 295: return Read((global::noblesse.Response.PvpGuageReward)value, source);
        case 296: return Read((global::noblesse.Response.PvpRankReward)value, source);
        case 297: return Read((global::noblesse.Response.PvpRecord)value, source);
        case 298: return Read((global::noblesse.Response.PvpRecord.RecordInfo)value, source);
        case 299: return Read((global::noblesse.Response.RegisterUser)value, source);
        case 300: return Read((global::noblesse.Response.RemodelingChange)value, source);
        // Key 301 is the only key in the Response group that goes to a separate method, _301, with
        // the value uncast. Its neighbours, 300 and 302, use typed Read calls as usual.
        case 301: return _301(value, source);
        case 302: return Read((global::noblesse.Response.SecretDungeonList)value, source);
        case 303: return Read((global::noblesse.Response.SellItem)value, source);
        case 304: return Read((global::noblesse.Response.SendFriendPoint)value, source);
        case 305: return Read((global::noblesse.Response.SetCollection)value, source);
        case 306: return Read((global::noblesse.Response.SetHeroCostume)value, source);
        case 307: return Read((global::noblesse.Response.SetTutorialLv)value, source);
        case 308: return Read((global::noblesse.Response.StaminaBattleEnd)value, source);
        case 309: return Read((global::noblesse.Response.StaminaBattleInfo)value, source);
        case 310: return Read((global::noblesse.Response.StaminaBattleInfo.BattleLog)value, source);
        case 311: return Read((global::noblesse.Response.StaminaBattleRank)value, source);
        case 312: return Read((global::noblesse.Response.StaminaBattleReMatch)value, source);
        case 313: return Read((global::noblesse.Response.StartDailyDungeon)value, source);
        case 314: return Read((global::noblesse.Response.StartPVP)value, source);
        case 315: return Read((global::noblesse.Response.StartSecretDungeon)value, source);
        case 316: return Read((global::noblesse.Response.StartStoryStage)value, source);
        case 317: return Read((global::noblesse.Response.StartTowerDungeon)value, source);
        case 318: return Read((global::noblesse.Response.StartWaveDungeon)value, source);
        case 319: return Read((global::noblesse.Response.StoryStartReward)value, source);
        case 320: return Read((global::noblesse.Response.TeamSetting)value, source);
        case 321: return Read((global::noblesse.Response.TranscendingLimits)value, source);
        case 322: return Read((global::noblesse.Response.TutorialStageEnd)value, source);
        case 323: return Read((global::noblesse.Response.UpgradeSoulWeapon)value, source);
        case 324: return Read((global::noblesse.Response.VisitUser)value, source);
        case 325: return Read((global::noblesse.Response.WakeChange)value, source);
        // Keys 326 and 327 follow the outer-then-nested order: WaveDungeonInfo at 326, then its
        // WaveList at 327. The next type directly under Response, WaveGuageReward, comes at 328.
        case 326: return Read((global::noblesse.Response.WaveDungeonInfo)value, source);
        case 327: return Read((global::noblesse.Response.WaveDungeonInfo.WaveList)value, source);
        case 328: return Read((global::noblesse.Response.WaveGuageReward)value, source);
        case 329: return Read((global::noblesse.Response.WaveRankingList)value, source);
        case 330: return Read((global::noblesse.Response.WaveRankingList.WaveRank)value, source);
        // Key 331 is the highest key handled, so a model that hands out 332 or more falls to the
        // default branch below.
        case 331: return Read((global::noblesse.Response.WaveRankReward)value, source);
        // Any key outside 0 to 331, including a negative one, returns null instead of throwing,
        // and source is left unread. The caller receives the same null it would get from a reader
        // that produced no object, so the return value alone does not show that the key was
        // unknown.
        default: return null;
        }
    }
}
