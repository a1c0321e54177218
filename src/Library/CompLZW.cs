using System;
using System.Collections;
using System.IO;

namespace Library
{
		//===================
		public class CompLZW
		{
				/// <summary>
				/// The dictionary starts with the 256 single bytes and stops growing at this many codes;
				/// every code is written as two bytes, high byte first.
				/// </summary>
				private const int MaxCodes = 65536;

				//------------------------------------
				public static byte[] CompIn( byte[] data )
				{
						MemoryStream output = new MemoryStream();

						if( data.Length > 0 )
						{
								// A string is keyed by its prefix code and its last byte.
								Hashtable dictionary = new Hashtable();
								int next_code = 256;
								int code = data[0];

								for( int i = 1; i < data.Length; i++ )
								{
										int key = ( code << 8 ) | data[i];
										object found = dictionary[key];
										if( found != null )
										{
												code = (int)found;
										}
										else
										{
												WriteCode( output, code );
												if( next_code < MaxCodes )
												{
														dictionary[key] = next_code++;
												}
												code = data[i];
										}
								}

								WriteCode( output, code );
						}

						return output.ToArray();
				}

				//-------------------------------------
				public static byte[] CompOut( byte[] data )
				{
						MemoryStream output = new MemoryStream();

						if( data.Length > 0 )
						{
								ArrayList table = new ArrayList();
								for( int i = 0; i < 256; i++ )
								{
										table.Add( new byte[] { (byte)i } );
								}

								byte[] previous = (byte[])table[ReadCode( data, 0 )];
								output.Write( previous, 0, previous.Length );

								for( int i = 2; i < data.Length; i += 2 )
								{
										int code = ReadCode( data, i );
										byte[] entry;

										// The one code the decoder cannot know yet is the string it is about to
										// add: the previous string and its own first byte.
										if( code < table.Count )
										{
												entry = (byte[])table[code];
										}
										else
										{
												entry = Append( previous, previous[0] );
										}

										output.Write( entry, 0, entry.Length );
										if( table.Count < MaxCodes )
										{
												table.Add( Append( previous, entry[0] ) );
										}
										previous = entry;
								}
						}

						return output.ToArray();
				}

				//-----------------------------------------------------
				private static void WriteCode( MemoryStream output, int code )
				{
						output.WriteByte( (byte)( code >> 8 ) );
						output.WriteByte( (byte)code );
				}

				//-------------------------------------------------
				private static int ReadCode( byte[] data, int index )
				{
						return ( data[index] << 8 ) | data[index + 1];
				}

				//--------------------------------------------------
				private static byte[] Append( byte[] the_bytes, byte last )
				{
						byte[] result = new byte[the_bytes.Length + 1];
						the_bytes.CopyTo( result, 0 );
						result[the_bytes.Length] = last;

						return result;
				}
		}
}
