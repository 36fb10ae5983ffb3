/*
 * Converts several response message types to and from the protobuf wire format using
 * protobuf-net's ProtoReader and ProtoWriter. Each Write rejects subclasses, emits fields in
 * ascending field-number order, and ends by replaying any unknown fields kept on the object. Each
 * Read loops over field headers until the reader reports the end of the message. It creates the
 * target object lazily the first time any field arrives, or at the end if none did. Nested
 * messages and list elements are handled by recursive Read and Write overloads in this partial
 * class, each wrapped in sub-item tokens that carry the length prefix.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : TypeModel
{
	/// <summary>
	/// Rebuilds a HeroWake from the stream, or fills the passed instance. Fields 1 to 4 are plain
	/// int32 varints. For example, the bytes 08 05 set hero_uid to 5 and leave the other three
	/// fields at their defaults.
	/// </summary>
	private static noblesse.Response.HeroWake Read(noblesse.Response.HeroWake obj, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the message or of the current sub-item, so the
		// loop stops at that boundary and does not read into the parent's bytes.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			if (field == 1)
			{
				// The object is created only once a field is actually read. NoteObject registers
				// it with the reader straight away so reference tracking can resolve back to this
				// instance.
				if (obj == null)
				{
					noblesse.Response.HeroWake item = new noblesse.Response.HeroWake();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				value = reader.ReadInt32();
				obj.hero_uid = value;
				// continue skips the unknown-field tail below. It plays the same role as the
				// else-if chains in the other Read methods.
				continue;
			}
			if (field == 2)
			{
				if (obj == null)
				{
					noblesse.Response.HeroWake item2 = new noblesse.Response.HeroWake();
					ProtoReader.NoteObject(item2, reader);
					obj = item2;
				}
				value = reader.ReadInt32();
				obj.select_id = value;
				continue;
			}
			if (field == 3)
			{
				if (obj == null)
				{
					noblesse.Response.HeroWake item3 = new noblesse.Response.HeroWake();
					ProtoReader.NoteObject(item3, reader);
					obj = item3;
				}
				value = reader.ReadInt32();
				obj.use_money = value;
				continue;
			}
			if (field == 4)
			{
				if (obj == null)
				{
					noblesse.Response.HeroWake item4 = new noblesse.Response.HeroWake();
					ProtoReader.NoteObject(item4, reader);
					obj = item4;
				}
				value = reader.ReadInt32();
				obj.use_stone = value;
				continue;
			}
			// Any field number other than 1 to 4 is kept as raw extension data instead of being
			// dropped, so it can be written back out unchanged.
			if (obj == null)
			{
				noblesse.Response.HeroWake item5 = new noblesse.Response.HeroWake();
				ProtoReader.NoteObject(item5, reader);
				obj = item5;
			}
			reader.AppendExtensionData(obj);
		}
		// An empty message, one with no fields at all, still yields a fresh registered instance,
		// so callers passing null never get null back.
		if (obj == null)
		{
			noblesse.Response.HeroWake item6 = new noblesse.Response.HeroWake();
			ProtoReader.NoteObject(item6, reader);
			obj = item6;
		}
		return obj;
	}

	/// <summary>
	/// Writes shop_id as repeated unpacked varints under field 1. A null list writes nothing, and
	/// so does an empty one.
	/// </summary>
	private static void Write(noblesse.Response.HotDealShopList obj, ProtoWriter writer)
	{
		// Only the exact type is accepted. A subclass instance throws here before any bytes are
		// written, because the field layout below is fixed to this type.
		if (obj.GetType() != typeof(noblesse.Response.HotDealShopList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.HotDealShopList), obj.GetType());
		}
		List<int> list = obj.shop_id;
		if (list != null)
		{
			List<int>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					int current = enumerator.Current;
					// Each element gets its own tag. For example, shop_id [5, 7] becomes 08 05 08
					// 07, where 08 is field 1 with the varint wire type.
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(current, writer);
				}
			}
			finally
			{
				// Disposing in finally releases the struct enumerator even if a write throws
				// partway through the list.
				enumerator.Dispose();
			}
		}
		// Unknown fields captured by an earlier Read are appended after the known ones, so a
		// read-then-write round trip keeps them.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Accepts field 1 in either encoding protobuf allows for repeated scalars: one tag per value,
	/// or a single packed length-delimited block.
	/// </summary>
	private static noblesse.Response.HotDealShopList Read(noblesse.Response.HotDealShopList obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					noblesse.Response.HotDealShopList item = new noblesse.Response.HotDealShopList();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				// Values are added to the list held in the local variable. When shop_id starts as
				// null, that is a new list created on the next line.
				List<int> list = obj.shop_id;
				if (list == null)
				{
					list = new List<int>();
				}
				// A length-delimited wire type on a repeated int field means the packed form. Any
				// other wire type means individual varints, each with its own tag.
				if (reader.WireType != WireType.String)
				{
					// The field number is captured before the loop because TryReadFieldHeader only
					// consumes the next header when it matches this number. This gathers a run
					// such as 08 05 08 07 into [5, 7] in a single pass.
					int fieldNumber = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					// Packed form: for example, 0A 02 05 07 opens a 2-byte block. HasSubValue
					// keeps yielding varints until the block's length is used up, here 5 then 7.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						list.Add(reader.ReadInt32());
					}
					// EndSubItem checks that the block was consumed exactly and restores the outer
					// read limit. Without it, later fields would be read from the wrong position.
					ProtoReader.EndSubItem(token, reader);
				}
			}
			else
			{
				if (obj == null)
				{
					noblesse.Response.HotDealShopList item2 = new noblesse.Response.HotDealShopList();
					ProtoReader.NoteObject(item2, reader);
					obj = item2;
				}
				reader.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			noblesse.Response.HotDealShopList item3 = new noblesse.Response.HotDealShopList();
			ProtoReader.NoteObject(item3, reader);
			obj = item3;
		}
		return obj;
	}

	/// <summary>
	/// All three int fields are written unconditionally, so zeros also go on the wire. For example,
	/// inven_type 0 becomes 08 00.
	/// </summary>
	private static void Write(noblesse.Response.InvenExtend obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(noblesse.Response.InvenExtend))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.InvenExtend), obj.GetType());
		}
		int inven_type = obj.inven_type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(inven_type, writer);
		int inven_max = obj.inven_max;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(inven_max, writer);
		int use_cash = obj.use_cash;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(use_cash, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads inven_type, inven_max and use_cash from fields 1 to 3. Fields that are absent keep
	/// whatever value the object already had, or the constructor's default when the object is
	/// created here.
	/// </summary>
	private static noblesse.Response.InvenExtend Read(noblesse.Response.InvenExtend obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			if (field == 1)
			{
				if (obj == null)
				{
					noblesse.Response.InvenExtend item = new noblesse.Response.InvenExtend();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				value = reader.ReadInt32();
				obj.inven_type = value;
			}
			else if (field == 2)
			{
				if (obj == null)
				{
					noblesse.Response.InvenExtend item2 = new noblesse.Response.InvenExtend();
					ProtoReader.NoteObject(item2, reader);
					obj = item2;
				}
				value = reader.ReadInt32();
				obj.inven_max = value;
			}
			else if (field == 3)
			{
				if (obj == null)
				{
					noblesse.Response.InvenExtend item3 = new noblesse.Response.InvenExtend();
					ProtoReader.NoteObject(item3, reader);
					obj = item3;
				}
				value = reader.ReadInt32();
				obj.use_cash = value;
			}
			else
			{
				if (obj == null)
				{
					noblesse.Response.InvenExtend item4 = new noblesse.Response.InvenExtend();
					ProtoReader.NoteObject(item4, reader);
					obj = item4;
				}
				reader.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			noblesse.Response.InvenExtend item5 = new noblesse.Response.InvenExtend();
			ProtoReader.NoteObject(item5, reader);
			obj = item5;
		}
		return obj;
	}

	/// <summary>
	/// Writes two int32 varints and a bool. All three are written even when zero or false.
	/// </summary>
	private static void Write(noblesse.Response.ItemLock obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(noblesse.Response.ItemLock))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.ItemLock), obj.GetType());
		}
		int inven_type = obj.inven_type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(inven_type, writer);
		int item_uid = obj.item_uid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(item_uid, writer);
		bool is_lock = obj.is_lock;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		// A bool goes out as a varint 0 or 1. For example, is_lock true under field 3 is 18 01.
		ProtoWriter.WriteBoolean(is_lock, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Same lazy-create pattern as the other Read methods. Field 3 is decoded as a boolean rather
	/// than an int.
	/// </summary>
	private static noblesse.Response.ItemLock Read(noblesse.Response.ItemLock obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			if (field == 1)
			{
				if (obj == null)
				{
					noblesse.Response.ItemLock item = new noblesse.Response.ItemLock();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				value = reader.ReadInt32();
				obj.inven_type = value;
			}
			else if (field == 2)
			{
				if (obj == null)
				{
					noblesse.Response.ItemLock item2 = new noblesse.Response.ItemLock();
					ProtoReader.NoteObject(item2, reader);
					obj = item2;
				}
				value = reader.ReadInt32();
				obj.item_uid = value;
			}
			else if (field == 3)
			{
				if (obj == null)
				{
					noblesse.Response.ItemLock item3 = new noblesse.Response.ItemLock();
					ProtoReader.NoteObject(item3, reader);
					obj = item3;
				}
				// Any nonzero varint decodes as true, so both 01 and 02 give is_lock true.
				bool isLock = reader.ReadBoolean();
				obj.is_lock = isLock;
			}
			else
			{
				if (obj == null)
				{
					noblesse.Response.ItemLock item4 = new noblesse.Response.ItemLock();
					ProtoReader.NoteObject(item4, reader);
					obj = item4;
				}
				reader.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			noblesse.Response.ItemLock item5 = new noblesse.Response.ItemLock();
			ProtoReader.NoteObject(item5, reader);
			obj = item5;
		}
		return obj;
	}

	/// <summary>
	/// Unlike the fixed-layout writers above, this one omits optional values. A null nickname and a
	/// zero block_time are left out entirely.
	/// </summary>
	private static void Write(noblesse.Response.LoginUser obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(noblesse.Response.LoginUser))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.LoginUser), obj.GetType());
		}
		string nickname = obj.nickname;
		// A null nickname writes no field 1 at all, while an empty string still writes a
		// zero-length field.
		if (nickname != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(nickname, writer);
		}
		List<noblesse.Common.EventList> list = obj.event_list;
		if (list != null)
		{
			List<noblesse.Common.EventList>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					noblesse.Common.EventList current = enumerator.Current;
					// Each EventList element is written as its own field-2 entry. StartSubItem and
					// EndSubItem wrap the recursive Write so the element gets a length prefix.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					noblesse_serializer.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		int block_time = obj.block_time;
		// A zero block_time is skipped, so a reader sees no field 3 and keeps its default for
		// block_time.
		if (block_time != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(block_time, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads nickname, a repeated EventList under field 2, and block_time. Unknown fields go to
	/// extension data.
	/// </summary>
	private static noblesse.Response.LoginUser Read(noblesse.Response.LoginUser obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					noblesse.Response.LoginUser item = new noblesse.Response.LoginUser();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				string text = reader.ReadString();
				// The existing nickname is only replaced when the reader returns a non-null
				// string.
				if (text != null)
				{
					obj.nickname = text;
				}
			}
			else if (field == 2)
			{
				if (obj == null)
				{
					noblesse.Response.LoginUser item2 = new noblesse.Response.LoginUser();
					ProtoReader.NoteObject(item2, reader);
					obj = item2;
				}
				// Elements are appended to this local list. When event_list starts as null, that
				// is a new list created on the next line.
				List<noblesse.Common.EventList> list = obj.event_list;
				if (list == null)
				{
					list = new List<noblesse.Common.EventList>();
				}
				// Consecutive field-2 entries are read in one pass. TryReadFieldHeader stops at
				// the first header with a different number, which the outer loop then handles.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<noblesse.Common.EventList> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes the nested Read create a fresh EventList for each
					// element. The sub-item token keeps that Read within the element's length.
					noblesse.Common.EventList item3 = noblesse_serializer.Read((noblesse.Common.EventList)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item3);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
			else if (field == 3)
			{
				if (obj == null)
				{
					noblesse.Response.LoginUser item4 = new noblesse.Response.LoginUser();
					ProtoReader.NoteObject(item4, reader);
					obj = item4;
				}
				int value = reader.ReadInt32();
				obj.block_time = value;
			}
			else
			{
				if (obj == null)
				{
					noblesse.Response.LoginUser item5 = new noblesse.Response.LoginUser();
					ProtoReader.NoteObject(item5, reader);
					obj = item5;
				}
				reader.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			noblesse.Response.LoginUser item6 = new noblesse.Response.LoginUser();
			ProtoReader.NoteObject(item6, reader);
			obj = item6;
		}
		return obj;
	}

	/// <summary>
	/// Writes each BuyInfo as a length-prefixed field-1 entry. The nested Write below supplies the
	/// element's fields.
	/// </summary>
	private static void Write(noblesse.Response.MyHotDealBuyList obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(noblesse.Response.MyHotDealBuyList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.MyHotDealBuyList), obj.GetType());
		}
		List<noblesse.Response.MyHotDealBuyList.BuyInfo> list = obj.buy_info_list;
		if (list != null)
		{
			List<noblesse.Response.MyHotDealBuyList.BuyInfo>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					noblesse.Response.MyHotDealBuyList.BuyInfo current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					noblesse_serializer.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Collects repeated field-1 BuyInfo entries through the nested Read. Each element is a new
	/// instance because null is passed in.
	/// </summary>
	private static noblesse.Response.MyHotDealBuyList Read(noblesse.Response.MyHotDealBuyList obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					noblesse.Response.MyHotDealBuyList item = new noblesse.Response.MyHotDealBuyList();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				// Entries are added to this local list. When buy_info_list starts as null, that is
				// a new list created on the next line.
				List<noblesse.Response.MyHotDealBuyList.BuyInfo> list = obj.buy_info_list;
				if (list == null)
				{
					list = new List<noblesse.Response.MyHotDealBuyList.BuyInfo>();
				}
				// Captured so that back-to-back field-1 entries are consumed inside the do-while
				// instead of going around the outer loop once per element.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<noblesse.Response.MyHotDealBuyList.BuyInfo> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					noblesse.Response.MyHotDealBuyList.BuyInfo item2 = noblesse_serializer.Read((noblesse.Response.MyHotDealBuyList.BuyInfo)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item2);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				if (obj == null)
				{
					noblesse.Response.MyHotDealBuyList item3 = new noblesse.Response.MyHotDealBuyList();
					ProtoReader.NoteObject(item3, reader);
					obj = item3;
				}
				reader.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			noblesse.Response.MyHotDealBuyList item4 = new noblesse.Response.MyHotDealBuyList();
			ProtoReader.NoteObject(item4, reader);
			obj = item4;
		}
		return obj;
	}

	/// <summary>
	/// shop_id and buy_cnt are always written, zeros included. For example, shop_id 3 and buy_cnt 1
	/// become 08 03 10 01.
	/// </summary>
	private static void Write(noblesse.Response.MyHotDealBuyList.BuyInfo obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(noblesse.Response.MyHotDealBuyList.BuyInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.MyHotDealBuyList.BuyInfo), obj.GetType());
		}
		int shop_id = obj.shop_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(shop_id, writer);
		int buy_cnt = obj.buy_cnt;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(buy_cnt, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Nested reader for one BuyInfo. The caller's sub-item token limits it to that element, so its
	/// ReadFieldHeader returns 0 at the element's end.
	/// </summary>
	private static noblesse.Response.MyHotDealBuyList.BuyInfo Read(noblesse.Response.MyHotDealBuyList.BuyInfo obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			if (field == 1)
			{
				if (obj == null)
				{
					noblesse.Response.MyHotDealBuyList.BuyInfo item = new noblesse.Response.MyHotDealBuyList.BuyInfo();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				value = reader.ReadInt32();
				obj.shop_id = value;
			}
			else if (field == 2)
			{
				if (obj == null)
				{
					noblesse.Response.MyHotDealBuyList.BuyInfo item2 = new noblesse.Response.MyHotDealBuyList.BuyInfo();
					ProtoReader.NoteObject(item2, reader);
					obj = item2;
				}
				value = reader.ReadInt32();
				obj.buy_cnt = value;
			}
			else
			{
				if (obj == null)
				{
					noblesse.Response.MyHotDealBuyList.BuyInfo item3 = new noblesse.Response.MyHotDealBuyList.BuyInfo();
					ProtoReader.NoteObject(item3, reader);
					obj = item3;
				}
				reader.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			noblesse.Response.MyHotDealBuyList.BuyInfo item4 = new noblesse.Response.MyHotDealBuyList.BuyInfo();
			ProtoReader.NoteObject(item4, reader);
			obj = item4;
		}
		return obj;
	}

	/// <summary>
	/// package_item is always written. receipt is written as a length-prefixed sub-message only
	/// when it is present.
	/// </summary>
	private static void Write(noblesse.Response.PackageItemShop obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(noblesse.Response.PackageItemShop))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.PackageItemShop), obj.GetType());
		}
		int package_item = obj.package_item;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(package_item, writer);
		noblesse.Common.Receipt receipt = obj.receipt;
		// A null receipt writes no field 2, and reading the result back leaves receipt unset.
		if (receipt != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(receipt, writer);
			Write(receipt, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads package_item and a nested Receipt. A repeated field 2 merges into the same receipt
	/// rather than replacing it.
	/// </summary>
	private static noblesse.Response.PackageItemShop Read(noblesse.Response.PackageItemShop obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					noblesse.Response.PackageItemShop item = new noblesse.Response.PackageItemShop();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				int value = reader.ReadInt32();
				obj.package_item = value;
			}
			else if (field == 2)
			{
				if (obj == null)
				{
					noblesse.Response.PackageItemShop item2 = new noblesse.Response.PackageItemShop();
					ProtoReader.NoteObject(item2, reader);
					obj = item2;
				}
				noblesse.Common.Receipt receipt = obj.receipt;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// The current receipt is passed in, so the nested Read fills that instance. It
				// creates a new one only when receipt was null.
				noblesse.Common.Receipt receipt2 = Read(receipt, reader);
				ProtoReader.EndSubItem(token, reader);
				noblesse.Common.Receipt receipt3 = receipt2;
				// The result is assigned only when it is non-null, so an existing receipt is never
				// cleared by this step.
				if (receipt3 != null)
				{
					obj.receipt = receipt3;
				}
			}
			else
			{
				if (obj == null)
				{
					noblesse.Response.PackageItemShop item3 = new noblesse.Response.PackageItemShop();
					ProtoReader.NoteObject(item3, reader);
					obj = item3;
				}
				reader.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			noblesse.Response.PackageItemShop item4 = new noblesse.Response.PackageItemShop();
			ProtoReader.NoteObject(item4, reader);
			obj = item4;
		}
		return obj;
	}

	/// <summary>
	/// Writes five fields in order. Fields 1, 2, 4 and 5 are int32, and field 3 is an int64. All
	/// are written even when zero.
	/// </summary>
	private static void Write(noblesse.Response.PowerWarfareCombatEnd obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(noblesse.Response.PowerWarfareCombatEnd))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.PowerWarfareCombatEnd), obj.GetType());
		}
		int obtain_score = obj.obtain_score;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(obtain_score, writer);
		int user_zone_score = obj.user_zone_score;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(user_zone_score, writer);
		// user_power_warfare_score goes out as a 64-bit varint, so values above the int32 range
		// encode without truncation.
		long user_power_warfare_score = obj.user_power_warfare_score;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt64(user_power_warfare_score, writer);
		int reward_index = obj.reward_index;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(reward_index, writer);
		int reward_count = obj.reward_count;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(reward_count, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Mirrors the Write above field by field. Field 3 is read as int64 into
	/// user_power_warfare_score, and the others as int32.
	/// </summary>
	private static noblesse.Response.PowerWarfareCombatEnd Read(noblesse.Response.PowerWarfareCombatEnd obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			if (field == 1)
			{
				if (obj == null)
				{
					noblesse.Response.PowerWarfareCombatEnd item = new noblesse.Response.PowerWarfareCombatEnd();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				value = reader.ReadInt32();
				obj.obtain_score = value;
			}
			else if (field == 2)
			{
				if (obj == null)
				{
					noblesse.Response.PowerWarfareCombatEnd item2 = new noblesse.Response.PowerWarfareCombatEnd();
					ProtoReader.NoteObject(item2, reader);
					obj = item2;
				}
				value = reader.ReadInt32();
				obj.user_zone_score = value;
			}
			else if (field == 3)
			{
				if (obj == null)
				{
					noblesse.Response.PowerWarfareCombatEnd item3 = new noblesse.Response.PowerWarfareCombatEnd();
					ProtoReader.NoteObject(item3, reader);
					obj = item3;
				}
				// Reading field 3 as 64-bit matches the WriteInt64 in Write. Reading it with
				// ReadInt32 would fail on values past the int32 range.
				long longValue = reader.ReadInt64();
				obj.user_power_warfare_score = longValue;
			}
			else if (field == 4)
			{
				if (obj == null)
				{
					noblesse.Response.PowerWarfareCombatEnd item4 = new noblesse.Response.PowerWarfareCombatEnd();
					ProtoReader.NoteObject(item4, reader);
					obj = item4;
				}
				value = reader.ReadInt32();
				obj.reward_index = value;
			}
			else if (field == 5)
			{
				if (obj == null)
				{
					noblesse.Response.PowerWarfareCombatEnd item5 = new noblesse.Response.PowerWarfareCombatEnd();
					ProtoReader.NoteObject(item5, reader);
					obj = item5;
				}
				value = reader.ReadInt32();
				obj.reward_count = value;
			}
			else
			{
				if (obj == null)
				{
					noblesse.Response.PowerWarfareCombatEnd item6 = new noblesse.Response.PowerWarfareCombatEnd();
					ProtoReader.NoteObject(item6, reader);
					obj = item6;
				}
				reader.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			noblesse.Response.PowerWarfareCombatEnd item7 = new noblesse.Response.PowerWarfareCombatEnd();
			ProtoReader.NoteObject(item7, reader);
			obj = item7;
		}
		return obj;
	}

	/// <summary>
	/// Writes total_ticket and ticket_time as int32 varints under fields 1 and 2, always, zeros
	/// included.
	/// </summary>
	private static void Write(noblesse.Response.PowerWarfareCombatStart obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(noblesse.Response.PowerWarfareCombatStart))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.PowerWarfareCombatStart), obj.GetType());
		}
		int total_ticket = obj.total_ticket;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(total_ticket, writer);
		int ticket_time = obj.ticket_time;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(ticket_time, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads the two ticket fields. Any other field number is preserved as extension data.
	/// </summary>
	private static noblesse.Response.PowerWarfareCombatStart Read(noblesse.Response.PowerWarfareCombatStart obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			if (field == 1)
			{
				if (obj == null)
				{
					noblesse.Response.PowerWarfareCombatStart item = new noblesse.Response.PowerWarfareCombatStart();
					ProtoReader.NoteObject(item, reader);
					obj = item;
				}
				value = reader.ReadInt32();
				obj.total_ticket = value;
			}
			else if (field == 2)
			{
				if (obj == null)
				{
					noblesse.Response.PowerWarfareCombatStart item2 = new noblesse.Response.PowerWarfareCombatStart();
					ProtoReader.NoteObject(item2, reader);
					obj = item2;
				}
				value = reader.ReadInt32();
				obj.ticket_time = value;
			}
			else
			{
				if (obj == null)
				{
					noblesse.Response.PowerWarfareCombatStart item3 = new noblesse.Response.PowerWarfareCombatStart();
					ProtoReader.NoteObject(item3, reader);
					obj = item3;
				}
				reader.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			noblesse.Response.PowerWarfareCombatStart item4 = new noblesse.Response.PowerWarfareCombatStart();
			ProtoReader.NoteObject(item4, reader);
			obj = item4;
		}
		return obj;
	}

	/// <summary>
	/// Writes the season score, two repeated nested report lists, and the season number, in field
	/// order 1, 2, 3, 4.
	/// </summary>
	private static void Write(noblesse.Response.PowerWarfareInfo obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(noblesse.Response.PowerWarfareInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.PowerWarfareInfo), obj.GetType());
		}
		// Written unconditionally, so a zero score still appears as 08 00.
		int user_season_score = obj.user_season_score;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(user_season_score, writer);
		// Each PowerWarfareReport becomes its own length-prefixed field-2 entry. A null list
		// contributes nothing.
		List<noblesse.Response.PowerWarfareInfo.PowerWarfareReport> list = obj.power_warfare_data;
		if (list != null)
		{
			List<noblesse.Response.PowerWarfareInfo.PowerWarfareReport>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					noblesse.Response.PowerWarfareInfo.PowerWarfareReport current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					noblesse_serializer.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		// Zone reports follow under field 3, using the same per-element sub-item wrapping as field
		// 2.
		List<noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport> list2 = obj.power_warfare_zone_data;
		if (list2 != null)
		{
			List<noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport>.Enumerator enumerator2 = list2.GetEnumerator();
			try
			{
				while (enumerator2.MoveNext())
				{
					noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport current2 = enumerator2.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(current2, writer);
					noblesse_serializer.Write(current2, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
			finally
			{
				enumerator2.Dispose();
			}
		}
		// The season number is written after both lists so the output stays in ascending field
		// order, always including field 4.
		int power_warfare_season = obj.power_warfare_season;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(power_warfare_season, writer);
		// Replays any unknown fields last, after every known field of this message has been
		// written.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
