using System;
using System.IO;
using System.Xml;

namespace Library
{
		//=====================
		public class MyXMLText
		{
				/// <summary>
				/// The same XML laid out one element a line and indented, for a person to read and
				/// edit; a fragment of several elements is laid out as well.
				/// </summary>
				public static string Expand( string the_xml )
				{
						XmlReaderSettings read_settings = new XmlReaderSettings();
						read_settings.ConformanceLevel = ConformanceLevel.Fragment;
						read_settings.IgnoreWhitespace = true;

						XmlWriterSettings write_settings = new XmlWriterSettings();
						write_settings.ConformanceLevel = ConformanceLevel.Fragment;
						write_settings.OmitXmlDeclaration = true;
						write_settings.Indent = true;

						StringWriter the_text = new StringWriter();
						using( XmlReader reader = XmlReader.Create( new StringReader( the_xml ), read_settings ) )
						{
								using( XmlWriter writer = XmlWriter.Create( the_text, write_settings ) )
								{
										writer.WriteNode( reader, true );
								}
						}

						return the_text.ToString();
				}
		}
}
