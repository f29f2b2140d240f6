/*
 * Reads Setting elements' Key and Value attributes from an XML file and hands them out by key
 * through one shared instance. ParameterInfo.FixInitialize reads its interface paths here, so Load
 * must run first.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calbevia.Plugins.FaceMatching.Common
{
	/// <summary>
	/// The values of the settings file (Setting elements with Key and Value), handed out by key.
	/// </summary>
	public class ConstantManager
	{
		private static readonly ConstantManager _instance = new ConstantManager();

		private Dictionary<string, string> _values = new Dictionary<string, string>();

		public static ConstantManager Instance
		{
			get { return _instance; }
		}

		public void Load(string fileName)
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			foreach (XElement setting in XDocument.Load(fileName).Root.Elements("Setting"))
			{
				// A later Setting with the same Key overwrites an earlier one.
				values[(string)setting.Attribute("Key")] = (string)setting.Attribute("Value");
			}
			// Replaced only after the whole file is read, so a load that throws keeps the earlier
			// values.
			this._values = values;
		}

		public string GetAsString(string key)
		{
			string value;
			return this._values.TryGetValue(key, out value) ? value : null;
		}

		public int GetAsInt(string key)
		{
			return int.Parse(this.GetAsString(key));
		}
	}
}
