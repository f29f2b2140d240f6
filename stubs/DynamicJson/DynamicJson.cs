// Stand-in for the DynamicJson library (Codeplex.Data.DynamicJson): a JSON object or array
// used through dynamic, handing the work on to Newtonsoft.Json.
using System.Collections;
using System.Dynamic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Codeplex.Data
{
	/// <summary>
	/// Members read and set by name; a member that holds a JSON value gives the plain value
	/// (string, long, double, bool or null), an object or array gives a DynamicJson; an array
	/// converts to IEnumerable; ToString gives the JSON text.
	/// </summary>
	public class DynamicJson : DynamicObject
	{
		private readonly JToken _token;

		public DynamicJson()
			: this(new JObject())
		{
		}

		private DynamicJson(JToken token)
		{
			this._token = token;
		}

		public static dynamic Parse(string json)
		{
			return new DynamicJson(JToken.Parse(json));
		}

		public bool IsDefined(string name)
		{
			return this._token is JObject obj && obj.ContainsKey(name);
		}

		public override bool TryGetMember(GetMemberBinder binder, out object result)
		{
			result = Wrap(this._token[binder.Name]);
			return true;
		}

		public override bool TrySetMember(SetMemberBinder binder, object value)
		{
			this._token[binder.Name] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
			return true;
		}

		public override bool TryConvert(ConvertBinder binder, out object result)
		{
			result = binder.Type == typeof(IEnumerable) && this._token is JArray array ? array.Select(Wrap).ToList() : null;
			return result != null;
		}

		public override string ToString()
		{
			return this._token.ToString(Newtonsoft.Json.Formatting.None);
		}

		private static object Wrap(JToken token)
		{
			if (token is JValue value)
			{
				return value.Value;
			}
			return token == null ? null : new DynamicJson(token);
		}
	}
}
