/*
 * Fills a drop-down with option names that double as values: Amount, Interest and Free, plus RMD
 * when type is 1. The profile overload instead adds only the options, Percent included, that are
 * flagged 1 under the prefix. It falls back to Amount alone when prefix.Root is absent.
 */
using System.Web.UI.WebControls;

using Library;

namespace WebPage
{
		//==============================
		public class DropDownWithType
		{
				public static void Fill( DropDownList d )
				{
						// Defaults type to 0, so RMD is left out.
						Fill( d, 0 );
				}
				
				//-------------------------------------------
				public static void Fill( DropDownList d, int type )
				{
						d.Items.Clear();
						
						d.Items.Add( new ListItem( "Amount", "Amount" ) );
						d.Items.Add( new ListItem( "Interest", "Interest" ) );
						d.Items.Add( new ListItem( "Free", "Free" ) );
						
						if( type == 1 )
						{
								d.Items.Add( new ListItem( "RMD", "RMD" ) );
						}
				}
				
				//-----------------------------------------------------------------------------------
				public static void Fill( DropDownList d, int type, ProdProfile profile, string prefix )
				{
						d.Items.Clear();
						
						if( profile.Exists( prefix + ".Root" ) )
						{
								if( profile.GetInt32( prefix + ".Amount" ) == 1 )
								{
										d.Items.Add( new ListItem( "Amount", "Amount" ) );
								}
								
								if( profile.GetInt32( prefix + ".Percent" ) == 1 )
								{
										d.Items.Add( new ListItem( "Percent", "Percent" ) );
								}
								
								if( profile.GetInt32( prefix + ".Interest" ) == 1 )
								{
										d.Items.Add( new ListItem( "Interest", "Interest" ) );
								}
								
								if( profile.GetInt32( prefix + ".Free" ) == 1 )
								{
										d.Items.Add( new ListItem( "Free", "Free" ) );
								}
								
								// RMD needs both type 1 and its profile flag. Either one alone
								// leaves it out.
								if( type == 1 && profile.GetInt32( prefix + ".RMD" ) == 1 )
								{
										d.Items.Add( new ListItem( "RMD", "RMD" ) );
								}
						}
						else
						{
								d.Items.Add( new ListItem( "Amount", "Amount" ) );
						}
				}
		}
}
