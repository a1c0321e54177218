/*
 * Refills a drop-down with two fixed options: Male as value 0 and Female as value 1.
 */
using System.Web.UI.WebControls;

namespace WebPage
{
		//========================
		public class DropDownSex
		{
				public static void Fill( DropDownList d )
				{
						d.Items.Clear();
						d.Items.Add( new ListItem( "Male", "0" ) );
						d.Items.Add( new ListItem( "Female", "1" ) );
				}
		}
}
