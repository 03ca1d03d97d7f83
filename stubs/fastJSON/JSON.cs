// Stand-in for fastJSON: JSON.ToObject and JSON.ToJSON, handing on to System.Text.Json.
// As fastJSON does: public fields and properties, enums by name, null values written, read-only
// properties not written, names matched without regard to case on read.
using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace fastJSON
{
	public class JSONParameters
	{
		// fastJSON's "$type"/"$types" extensions; System.Text.Json writes and reads plain JSON either way.
		public bool UseExtensions = true;
	}

	public static class JSON
	{
		static readonly JsonSerializerOptions options = CreateOptions();

		public static T ToObject<T>(string json, JSONParameters param = null)
		{
			return JsonSerializer.Deserialize<T>(json, options);
		}

		public static string ToJSON(object obj, JSONParameters param = null)
		{
			if (obj == null)
			{
				return "null";
			}
			return JsonSerializer.Serialize(obj, obj.GetType(), options);
		}

		static JsonSerializerOptions CreateOptions()
		{
			JsonSerializerOptions o = new JsonSerializerOptions();
			o.IncludeFields = true;
			o.PropertyNameCaseInsensitive = true;
			o.NumberHandling = JsonNumberHandling.AllowReadingFromString;
			o.AllowTrailingCommas = true;
			o.ReadCommentHandling = JsonCommentHandling.Skip;
			o.ReferenceHandler = ReferenceHandler.IgnoreCycles;
			o.Converters.Add(new JsonStringEnumConverter());
			DefaultJsonTypeInfoResolver resolver = new DefaultJsonTypeInfoResolver();
			resolver.Modifiers.Add(SkipUnwritten);
			o.TypeInfoResolver = resolver;
			o.MakeReadOnly();
			return o;
		}

		// fastJSON leaves out properties without a setter and fields marked [NonSerialized].
		static void SkipUnwritten(JsonTypeInfo typeInfo)
		{
			if (typeInfo.Kind != JsonTypeInfoKind.Object)
			{
				return;
			}
			foreach (JsonPropertyInfo p in typeInfo.Properties)
			{
				PropertyInfo prop = p.AttributeProvider as PropertyInfo;
				FieldInfo field = p.AttributeProvider as FieldInfo;
				if (prop != null && !prop.CanWrite)
				{
					p.Get = null;
				}
				if (field != null && field.IsNotSerialized)
				{
					p.Get = null;
					p.Set = null;
				}
			}
		}
	}
}
