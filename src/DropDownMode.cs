/*
 * Fills a drop-down with frequency options Annual, Semi-Annual, Quarterly and Monthly, whose
 * values are the codes 0 to 3. One overload adds all four. The other adds only those the
 * ProdProfile flags with 1 under the prefix, and it keeps the same codes, so a value means the
 * same option whichever overload filled the list.
 */
using System.Web.UI.WebControls;

using Library;

namespace WebPage
{
		//=========================
		public class DropDownMode
		{
				public static void Fill( DropDownList d )
				{
						d.Items.Clear();
						
						d.Items.Add( new ListItem( "Annual", "0" ) );
						d.Items.Add( new ListItem( "Semi-Annual", "1" ) );
						d.Items.Add( new ListItem( "Quarterly", "2" ) );
						d.Items.Add( new ListItem( "Monthly", "3" ) );
				}
				
				//--------------------------------------
				public static void Fill( DropDownList d,
																 ProdProfile profile, string prefix )
				{
						d.Items.Clear();
						
						// Without a prefix.Root entry only Annual is offered. With one, the list
						// ends up empty if no flag equals 1.
						if( profile.Exists( prefix + ".Root" ) )
						{
								if( profile.GetInt32( prefix + ".Annually" ) == 1 )
								{
										d.Items.Add( new ListItem( "Annual", "0" ) );
								}
								
								if( profile.GetInt32( prefix + ".Semiannually" ) == 1 )
								{
										d.Items.Add( new ListItem( "Semi-Annual", "1" ) );
								}
								
								if( profile.GetInt32( prefix + ".Quarterly" ) == 1 )
								{
										d.Items.Add( new ListItem( "Quarterly", "2" ) );
								}
								
								if( profile.GetInt32( prefix + ".Monthly" ) == 1 )
								{
										d.Items.Add( new ListItem( "Monthly", "3" ) );
								}
						}
						else
						{
								d.Items.Add( new ListItem( "Annual", "0" ) );
						}
				}
		}
}
