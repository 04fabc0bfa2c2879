using System.Collections.Generic;
using System.Xml;

namespace Com.SellaTo.Utils.AutoSerializer.Xml
{
    /// <summary>
    /// Provides a way for different XML libraries to populate the AutoXmlSerializer
    /// </summary>
	public interface IXmlSourceProvider
	{
		/// <summary>
		/// Gets the XML source.
		/// </summary>
		/// <value>The XML source.</value>
		object XmlSource {get;}

		/// <summary>
		/// Gets the name of the element.
		/// </summary>
		/// <value>The name of the element.</value>
		string ElementName {get;}

		/// <summary>
		/// Gets the attributes.
		/// </summary>
		/// <value>The attributes.</value>
		Dictionary<string, string> Attributes {get;}

		/// <summary>
		/// Gets the name of the class.
		/// </summary>
		/// <value>The name of the class.</value>
		string ClassName {get;}

		/// <summary>
		/// Gets the handler.
		/// </summary>
		/// <value>The handler.</value>
		string Handler {get;}

		/// <summary>
		/// Gets the children.
		/// </summary>
		/// <returns></returns>
		IEnumerable<IXmlSourceProvider> GetChildren();

		/// <summary>
		/// Gets the content of the text.
		/// </summary>
		/// <value>The content of the text.</value>
		string TextContent {get;}

		/// <summary>
		/// Gets a value indicating whether this instance is null.
		/// </summary>
		/// <value><c>null</c> if [is null]; otherwise, <c>false</c>.</value>
		bool? IsNull {get;}
	}
}
