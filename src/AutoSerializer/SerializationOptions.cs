namespace Com.SellaTo.Utils.AutoSerializer
{
	/// <summary>
	/// Options passed to IAutoXmlSerializerHandler.Serialize when a value is turned into an XML node.
	/// </summary>
	public class SerializationOptions
	{
	}
}
