using System;
using System.Reflection;
using System.Xml;

namespace Com.SellaTo.Utils.AutoSerializer.Xml
{
	/// <summary>
	/// Each handler converts values either to XML nodes or to plain strings, so every conversion
	/// comes as a pair: a node form that works through IXmlSourceProvider and a string form.
	/// </summary>
	public interface IAutoXmlSerializerHandler
	{
		/// <summary>
		/// Returns true if this instance is handled class default.
		/// </summary>
		/// <returns>
		///     <c>true</c> if this instance is handled class default otherwise, <c>false</c>.
		/// </returns>
		bool IsHandledClassDefault {get;}

		/// <summary>
		/// Gets the handled classes.
		/// </summary>
		/// <value>The handled classes.</value>
		Type[] HandledClasses {get;}

		/// <summary>
		/// Determines whether this instance can handle the specified type.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <returns></returns>
		bool CanHandle(Type type);

		/// <summary>
		/// Serializes the specified owner document.
		/// </summary>
		/// <param name="ownerDocument">The owner document.</param>
		/// <param name="nodeName">Name of the node.</param>
		/// <param name="property">The property.</param>
		/// <param name="expectedType">The type of this value.</param>
		/// <param name="value">The value.</param>
		/// <param name="options">The options.</param>
		/// <returns></returns>
		XmlNode Serialize(XmlDocument ownerDocument, string nodeName, PropertyInfo property, Type expectedType, object value, SerializationOptions options);

		/// <summary>
		/// Serializes the specified value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		string Serialize(object value);

		/// <summary>
		/// Deserializes the specified options.
		/// </summary>
		/// <param name="expectedType">The type.</param>
		/// <param name="source">The source.</param>
		/// <param name="options">The options.</param>
		/// <returns></returns>
		object Deserialize(Type expectedType, IXmlSourceProvider source, DeserializationOptions options);
		
		/// <summary>
		/// String counterpart of Serialize(object). The type is passed in because the string alone
		/// does not say which type to build.
		/// </summary>
		object Deserialize(Type type, string s, DeserializationOptions options);
	}	
}
