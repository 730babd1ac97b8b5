using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

/// <summary>
/// Reads and writes Apple XML property lists as Hashtables: dict is a Hashtable, array an
/// ArrayList, integer an int (a long past the int range), real a float, true/false a bool, date a
/// local DateTime (the game compares dates with DateTime.Now), data a byte[] and string a string. Saving writes the same types back, so a saved
/// table loads as an equal one.
/// </summary>
public static class PListManager
{
	/// <summary>
	/// Puts every key of the root dict into plist. xmlText is the plist's text itself (a leading byte
	/// order mark is skipped) unless isPath is true, in which case it is the path of the file to read.
	/// </summary>
	public static void ParsePListFile(string xmlText, ref Hashtable plist, bool isPath)
	{
		if (isPath)
			xmlText = File.ReadAllText(xmlText);

		XmlReaderSettings settings = new XmlReaderSettings();
		settings.DtdProcessing = DtdProcessing.Ignore;
		XDocument document = XDocument.Load(XmlReader.Create(new StringReader(xmlText.TrimStart('\uFEFF')), settings), LoadOptions.PreserveWhitespace);

		foreach (DictionaryEntry entry in (Hashtable)parseValue(document.Root.Element("dict")))
			plist[entry.Key] = entry.Value;
	}

	/// <summary>
	/// Returns false when the file cannot be written. A value of a type a plist cannot hold throws.
	/// </summary>
	public static bool SavePlistToFile(string path, Hashtable plist)
	{
		XDocument document = new XDocument(new XDeclaration("1.0", "UTF-8", null),
			new XDocumentType("plist", "-//Apple//DTD PLIST 1.0//EN", "http://www.apple.com/DTDs/PropertyList-1.0.dtd", null),
			new XElement("plist", new XAttribute("version", "1.0"), toElement(plist)));
		XmlWriterSettings settings = new XmlWriterSettings();
		settings.Indent = true;
		settings.Encoding = new UTF8Encoding(false);
		// Entitize keeps a carriage return in a string through the reader's line-end normalising.
		settings.NewLineHandling = NewLineHandling.Entitize;
		try
		{
			using (XmlWriter writer = XmlWriter.Create(path, settings))
				document.Save(writer);
		}
		catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
		{
			return false;
		}
		return true;
	}

	static object parseValue(XElement node)
	{
		switch (node.Name.LocalName)
		{
		case "dict":
			Hashtable table = new Hashtable();
			List<XElement> items = new List<XElement>(node.Elements());
			for (int i = 0; i + 1 < items.Count; i += 2)
				table[items[i].Value] = parseValue(items[i + 1]);
			return table;
		case "array":
			ArrayList list = new ArrayList();
			foreach (XElement item in node.Elements())
				list.Add(parseValue(item));
			return list;
		case "integer":
			long number = long.Parse(node.Value, CultureInfo.InvariantCulture);
			if (number >= int.MinValue && number <= int.MaxValue)
				return (int)number;
			return number;
		case "real":
			return float.Parse(node.Value, CultureInfo.InvariantCulture);
		case "true":
			return true;
		case "false":
			return false;
		case "date":
			return XmlConvert.ToDateTime(node.Value, XmlDateTimeSerializationMode.Local);
		case "data":
			return Convert.FromBase64String(node.Value);
		default:
			return node.Value;
		}
	}

	// A null value is written as an empty string, since a plist has no null.
	static XElement toElement(object value)
	{
		if (value == null || value is string)
			return new XElement("string", value);
		if (value is bool)
			return new XElement((bool)value ? "true" : "false");
		if (value is int || value is long)
			return new XElement("integer", Convert.ToString(value, CultureInfo.InvariantCulture));
		if (value is float || value is double)
			return new XElement("real", Convert.ToString(value, CultureInfo.InvariantCulture));
		if (value is DateTime)
			return new XElement("date", XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.Utc));
		if (value is byte[])
			return new XElement("data", Convert.ToBase64String((byte[])value));
		if (value is IDictionary)
		{
			XElement dict = new XElement("dict");
			foreach (DictionaryEntry entry in (IDictionary)value)
			{
				dict.Add(new XElement("key", entry.Key.ToString()));
				dict.Add(toElement(entry.Value));
			}
			return dict;
		}
		if (value is IList)
		{
			XElement array = new XElement("array");
			foreach (object item in (IList)value)
				array.Add(toElement(item));
			return array;
		}
		throw new ArgumentException("A plist cannot hold a " + value.GetType().Name);
	}
}
