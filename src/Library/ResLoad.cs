using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Library
{
		//===================
		public class ResLoad
		{
				/// <summary>
				/// the_spec is "AssemblyName|FileName": the XML file embedded in that assembly whose
				/// resource name ends with the file name, ignoring case. Throws when the assembly or
				/// the resource is not there.
				/// </summary>
				public XmlDocument LoadXML( string the_spec )
				{
						string[] parts = the_spec.Split( '|' );
						Assembly the_assembly = Assembly.Load( parts[0] );

						foreach( string the_name in the_assembly.GetManifestResourceNames() )
						{
								if( the_name.ToUpper().EndsWith( parts[1].ToUpper() ) )
								{
										XmlDocument the_document = new XmlDocument();
										using( Stream the_stream = the_assembly.GetManifestResourceStream( the_name ) )
										{
												the_document.Load( the_stream );
										}

										return the_document;
								}
						}

						throw new Exception( "Resource \"" + parts[1] + "\" not found in \"" + parts[0] + "\"." );
				}
		}
}
