/*
 * Provides reflection helpers for enum-like classes that expose their instances as public static
 * fields of their own type. Each method visits those fields in GetFields order. It stores the
 * field name, a running ordinal or the instance itself into an instance field, a list or a
 * dictionary.
 */
using System.Collections.Generic;
using System.Reflection;

public class Enums
{
	public static void InitNames<T>(string fieldName = "name")
	{
		var type = typeof(T);
		var fields = type.GetFields(BindingFlags.Static | BindingFlags.Public);
		foreach (var field in fields)
		{
			if (field.FieldType == type)
			{
				var obj = field.GetValue(null);
				// The named public instance field must exist; otherwise GetField returns null and
				// SetValue then throws.
				var nameProperty = obj.GetType().GetField(fieldName);
				nameProperty.SetValue(obj, field.Name);
			}
		}
	}

	public static void InitOrdinals<T>(string fieldName = "ordinal", int ordinal = 0)
	{
		var type = typeof(T);
		var fields = type.GetFields(BindingFlags.Static | BindingFlags.Public);
		foreach (var field in fields)
		{
			if (field.FieldType == type)
			{
				var obj = field.GetValue(null);
				var nameProperty = obj.GetType().GetField(fieldName);
				// Starting at 0, three matching fields receive 0, 1 and 2 in reflection order.
				nameProperty.SetValue(obj, ordinal++);
			}
		}
	}

	public static void InitValues<T>(List<T> values)
	{
		var type = typeof(T);
		var listType = values.GetType();
		var add = listType.GetMethod("Add", new[] { type });
		var fields = type.GetFields(BindingFlags.Static | BindingFlags.Public);
		foreach (var field in fields)
		{
			if (field.FieldType == type)
				add.Invoke(values, new[] { field.GetValue(null) });
		}
	}

	public static void InitValues<T, TK>(Dictionary<TK, T> values, string keyFieldName = "enm")
	{
		var type = typeof(T);
		var dictionaryType = values.GetType();
		var keyField = type.GetField(keyFieldName);
		var add = dictionaryType.GetMethod("Add", new[] { keyField.FieldType, type });

		var fields = type.GetFields(BindingFlags.Static | BindingFlags.Public);
		foreach (var field in fields)
		{
			if (field.FieldType == type)
			{
				var obj = field.GetValue(null);
				var objKey = keyField.GetValue(obj);
				// Dictionary.Add throws on a repeated key, so the key field values must all
				// differ.
				add.Invoke(values, new[] { objKey, obj });
			}
		}
	}
}
