using System;
using System.Collections;
using System.Xml;

namespace Library
{
		//=============================
		public class ProdProfile : Packet
		{
				/// <summary>
				/// Keys are dot-separated element paths read below Root; String.Empty is the top.
				/// </summary>
				public string Root { get; set; }

				public ProdProfile()
				{
						Root = String.Empty;
				}

				//-------------------------------
				public bool Exists( string key )
				{
						return FindKey( key ) != null;
				}

				/// <summary>
				/// The element's inner text, String.Empty when it is missing.
				/// </summary>
				public string GetString( string key )
				{
						string the_text = String.Empty;

						XmlElement element = FindKey( key );
						if( element != null )
						{
								the_text = element.InnerText;
						}

						return the_text;
				}

				/// <summary>
				/// 0 when the key is missing or not a number.
				/// </summary>
				public int GetInt32( string key )
				{
						int the_number;
						Int32.TryParse( GetString( key ), out the_number );

						return the_number;
				}

				/// <summary>
				/// The full keys, from the top, of the child elements under key that have child
				/// elements of their own, in document order.
				/// </summary>
				public string[] ListRecord( string key )
				{
						ArrayList list = new ArrayList();

						XmlElement element = FindKey( key );
						if( element != null )
						{
								foreach( XmlNode node in element.ChildNodes )
								{
										if( node is XmlElement && node.SelectSingleNode( "*" ) != null )
										{
												list.Add( String.Join( ".", Names( key + "." + node.Name ) ) );
										}
								}
						}

						return (string[])list.ToArray( typeof( string ) );
				}

				//-------------------------------------
				private string[] Names( string key )
				{
						return ( Root + "." + key ).Split( new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries );
				}

				//---------------------------------------
				private XmlElement FindKey( string key )
				{
						XmlElement element = the_document.DocumentElement;

						foreach( string the_name in Names( key ) )
						{
								if( element == null )
								{
										break;
								}
								element = element[the_name];
						}

						return element;
				}
		}
}
