namespace Com.SellaTo.Utils.AutoSerializer
{
	/// <summary>
	/// Options passed to IAutoXmlSerializerHandler.Deserialize when a value is read back from XML.
	/// </summary>
	public class DeserializationOptions
	{
	}
}
