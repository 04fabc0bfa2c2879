/*
 * Reads an XML document from standard input and turns each child element of its root into an Int32
 * through Int32Handler, printing either the value or the error for that child. ElementSource
 * presents an XmlElement to the handler as an IXmlSourceProvider. The values that were read are
 * then written back as a new document whose root has the same name, so children that failed are
 * left out of the output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using Com.SellaTo.Utils;
using Com.SellaTo.Utils.AutoSerializer;
using Com.SellaTo.Utils.AutoSerializer.Xml;

var input = new XmlDocument();
input.Load(Console.In);
var handler = new Int32Handler();
var read = new List<(string Name, object Value)>();
foreach (var child in new ElementSource(input.DocumentElement).GetChildren())
{
	// A child with no class attribute is read as int, while a class attribute naming another
	// resolvable type makes Deserialize throw a TypeAssertionException, which the filter below
	// catches and prints.
	var type = child.ClassName == null ? typeof(int) : Type.GetType(child.ClassName);
	try
	{
		var value = handler.Deserialize(type, child, new DeserializationOptions());
		Console.WriteLine($"{child.ElementName} = {value}");
		read.Add((child.ElementName, value));
	}
	catch (Exception e) when (e is AutoSerializerException || e is TypeAssertionException)
	{
		// Appends the cause in parentheses, so bad text prints "Cannot read an Int32" followed by
		// the FormatException's message.
		Console.WriteLine($"{child.ElementName}: {e.Message}" + (e.InnerException == null ? "" : $" ({e.InnerException.Message})"));
	}
}
var output = new XmlDocument();
var root = output.AppendChild(output.CreateElement(input.DocumentElement.Name));
foreach (var (name, value) in read)
	root.AppendChild(handler.Serialize(output, name, null, typeof(int), value, new SerializationOptions()));
Console.WriteLine(output.OuterXml);

class ElementSource(XmlElement element) : IXmlSourceProvider
{
	public object XmlSource => element;
	public string ElementName => element.Name;
	public Dictionary<string, string> Attributes => element.Attributes.Cast<XmlAttribute>().ToDictionary(a => a.Name, a => a.Value);
	public string ClassName => element.GetAttributeNode("class")?.Value;
	public string Handler => element.GetAttributeNode("handler")?.Value;
	public IEnumerable<IXmlSourceProvider> GetChildren() => element.ChildNodes.OfType<XmlElement>().Select(e => new ElementSource(e));
	public string TextContent => element.InnerText;
	/// <summary>
	/// Gives true only for the exact text "true" and null otherwise, never false, so the handler's
	/// == true check treats a missing or other value as not null.
	/// </summary>
	public bool? IsNull => element.GetAttribute("null") == "true" ? true : null;
}

class Int32Handler : IAutoXmlSerializerHandler
{
	public bool IsHandledClassDefault => true;
	public Type[] HandledClasses => new[] { typeof(int) };
	public bool CanHandle(Type type) => type == typeof(int);
	public string Serialize(object value) => Convert.ToString(value, CultureInfo.InvariantCulture);

	public XmlNode Serialize(XmlDocument ownerDocument, string nodeName, PropertyInfo property, Type expectedType, object value, SerializationOptions options)
	{
		var node = ownerDocument.CreateElement(nodeName);
		node.InnerText = Serialize(value);
		return node;
	}

	public object Deserialize(Type expectedType, IXmlSourceProvider source, DeserializationOptions options) =>
		source.IsNull == true ? null : Deserialize(expectedType, source.TextContent, options);

	public object Deserialize(Type type, string s, DeserializationOptions options)
	{
		if (!CanHandle(type))
			throw TypeAssertionException.Create(typeof(int), type);
		try
		{
			// InvariantCulture keeps parsing the same on every machine; leading and trailing
			// whitespace is accepted, but "4.2" fails with a FormatException.
			return int.Parse(s, CultureInfo.InvariantCulture);
		}
		catch (FormatException e)
		{
			throw new AutoSerializerException("Cannot read an Int32", e);
		}
	}
}
