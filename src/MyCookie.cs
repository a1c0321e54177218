/*
 * Converts text and byte arrays to and from Base64 strings, with text going through UTF-8 first.
 * GetString reverses PutString and GetFile reverses PutFile.
 */
using System;

namespace WebPage
{
		//=============================
		public class MyCookie
		{
				public static string PutString( string my_string )
				{
						byte[] utf8 = new System.Text.UTF8Encoding().GetBytes( my_string );
						return Convert.ToBase64String( utf8 );
				}
				
				public static string GetString( string my_cookie )
				{
						// Throws FormatException when the input is not valid Base64.
						byte[] utf8 = Convert.FromBase64String( my_cookie );
						return new System.Text.UTF8Encoding().GetString( utf8 );
				}
				
				public static string PutFile( byte[] my_file )
				{
						return Convert.ToBase64String( my_file );
				}
				
				public static byte[] GetFile( string my_cookie )
				{
						return Convert.FromBase64String( my_cookie );
				}
		}
}
