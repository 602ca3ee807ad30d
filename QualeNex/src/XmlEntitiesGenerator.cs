using System;
using System.Linq;
using PelviZo;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.IO;

namespace QualeNex
{
	#region XmlEntitiesGenerator

	/// <summary>
	/// Class to serialize and deserialize object's xml
	/// </summary>
	public static class XmlEntitiesGenerator
	{
		#region Methods

		/// <summary>
		/// Serialize the object
		/// </summary>
		/// <param name="p_object">object to serialize</param>
		/// <returns>xml string result</returns>
		public static string generateObjectXML(object p_object)
		{
			// The serializer is built from the runtime type, so a null argument throws here.
			XmlSerializer toSerialize = new XmlSerializer(p_object.GetType());

			try
			{
				using (StringWriter l_writer = new StringWriter())
				{
					toSerialize.Serialize(l_writer, p_object);

					return l_writer.ToString();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Creates a object from an xml string
		/// </summary>
		/// <param name="p_xml">string to deserialize as object</param>
		/// <returns>deserialized object</returns>
		public static object createObjectFromXml(string p_xml)
		{
			// The XML is parsed once only to read the root element name; the serializer then reads
			// the raw string again, so malformed input throws here before any type is chosen.
			XElement rootElement = XElement.Parse(p_xml);
			XmlSerializer xmlSerializer = null;
			// Matching is on the exact, case-sensitive root name, with no namespace.
			// "ArrayOfEQuestion" is the root XmlSerializer writes for a collection of EQuestion.
			if (rootElement.Name.ToString() == "EQuestion")
			{
				xmlSerializer = new XmlSerializer(typeof(EQuestion));
			}
			else if (rootElement.Name.ToString() == "EAnswer")
			{
				xmlSerializer = new XmlSerializer(typeof(EAnswer));
			}
			else if (rootElement.Name.ToString() == "EItem")
			{
				xmlSerializer = new XmlSerializer(typeof(EItem));
			}
			else if (rootElement.Name.ToString() == "ESettings")
			{
				xmlSerializer = new XmlSerializer(typeof(ESettings));
			}
			else if (rootElement.Name.ToString() == "ArrayOfEQuestion")
			{
				xmlSerializer = new XmlSerializer(typeof(System.Collections.ObjectModel.ObservableCollection<EQuestion>));
			}
			else
			{
				// Unknown roots yield null instead of throwing, so callers must check the result.
				return null;
			}
					
			using (StringReader sr = new StringReader(p_xml))
			{
				return xmlSerializer.Deserialize(sr);
			}
		}

		#endregion
	}

	#endregion
}
