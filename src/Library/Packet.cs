using System;
using System.Xml;

namespace Library
{
		//==================
		public class Packet
		{
				/// <summary>
				/// The content lives under one outer element that markup never shows.
				/// </summary>
				protected XmlDocument the_document;

				public Packet()
				{
						the_document = new XmlDocument();
						the_document.AppendChild( the_document.CreateElement( "Packet" ) );
				}

				/// <summary>
				/// Takes as content the children of the first element named the_name; none found
				/// leaves the packet empty.
				/// </summary>
				public void MarkupIn( string the_text, string the_name )
				{
						XmlDocument the_input = new XmlDocument();
						the_input.LoadXml( the_text );

						XmlElement content = the_document.DocumentElement;
						content.RemoveAll();

						XmlNodeList found = the_input.GetElementsByTagName( the_name );
						if( found.Count > 0 )
						{
								foreach( XmlNode node in found[0].ChildNodes )
								{
										content.AppendChild( the_document.ImportNode( node, true ) );
								}
						}
				}

				/// <summary>
				/// The content as XML text, with no outer element and no XML declaration.
				/// </summary>
				public string MarkupOut( bool indent )
				{
						string the_text = the_document.DocumentElement.InnerXml;

						if( indent )
						{
								the_text = MyXMLText.Expand( the_text );
						}

						return the_text;
				}
		}
}
