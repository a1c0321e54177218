/*
 * Stores values in view state as byte arrays passed through CompLZW and reads them back the same
 * way. Bytes are the base layer, and strings are UTF-8 on top of it. ProdProfile and Packet
 * objects are written as markup wrapped in a Profile or Packet root element and parsed back from
 * that root. Each getter expects its key to hold bytes written by SetFile or by a setter built on
 * it.
 */
using System.Web.UI;
using System.Text;

using Library;

namespace WebPage
{
		//======================================
		public class ViewStateCompress
		{
				//---------------------------------------------------------
				public static byte[] GetFile( StateBag view_state, string the_key )
				{
						// A missing key gives null, which goes straight to CompOut. A stored value
						// of any other type makes the cast throw.
						return CompLZW.CompOut( (byte[])view_state[the_key] );
				}
				
				//-------------------------------------------------------------------------------
				public static void SetFile( StateBag view_state, string the_key, byte[] the_data )
				{
						view_state[the_key] = CompLZW.CompIn( the_data );
				}
				
				//--------------------------------------------------------
				public static string GetString( StateBag view_state, string the_key )
				{
						byte[] data = GetFile( view_state, the_key );
						UTF8Encoding utf8 = new UTF8Encoding();

						return utf8.GetString( data );
				}
				
				//--------------------------------------------------------------------------
				public static void SetString( StateBag view_state, string the_key, string the_data )
				{
						UTF8Encoding utf8 = new UTF8Encoding();
						byte[] data = utf8.GetBytes( the_data );
						
						SetFile( view_state, the_key, data );
				}
				
				//---------------------------------------------------------------
				public static ProdProfile GetProfile( StateBag view_state, string the_key )
				{
						ProdProfile data = new ProdProfile();
						data.MarkupIn( GetString( view_state, the_key ), "Profile" );
						
						return data;
				}
				
				//------------------------------------------------------------------------------------
				public static void SetProfile( StateBag view_state, string the_key, ProdProfile the_data )
				{
						// The wrapping element name must equal the root name that GetProfile
						// passes to MarkupIn, so the two must change together. SetPacket and
						// GetPacket pair the same way.
						SetString( view_state, the_key, "<Profile>\r\n" + the_data.MarkupOut( false ) + "</Profile>\r\n" );
				}
				
				//-----------------------------------------------
				public static Packet GetPacket( StateBag view_state, string the_key )
				{
						Packet data = new Packet();
						data.MarkupIn( GetString( view_state, the_key), "Packet" );
						
						return data;
				}
				
				//--------------------------------------------------------
				public static void SetPacket( StateBag view_state, string the_key, Packet the_data )
				{
						SetString( view_state, the_key, "<Packet>\r\n" + the_data.MarkupOut( false ) + "</Packet>\r\n" );
				}
		}
}
