/*
 * Refills a drop-down with consecutive integers, each used as both the text and the value.
 */
using System.Web.UI.WebControls;

namespace WebPage
{
		//========================
		public class DropDownAge
		{
				//--------------------------------------------------
				public static void Fill( DropDownList d, int a_start,
																								 int a_stop )
				{
						d.Items.Clear();
            
						// Stop is exclusive: 18 to 21 yields 18, 19, 20, and a stop not above
						// start leaves the list empty.
						for( int i = a_start; i < a_stop; i++ )
						{
								d.Items.Add( new ListItem( i.ToString(),
																					 i.ToString() ) );
						}
				}
		}
}
