/*
 * Refills a drop-down from a StateList in list order, with each StateItem showing its name and
 * submitting its code.
 */
using System.Web.UI.WebControls;

using Library;

namespace WebPage
{
		//=========================
		public class DropDownState
		{
				public static void Fill( DropDownList d, StateList s_list )
				{
						d.Items.Clear();
						
						int amt = s_list.States.Count;
						for( int i = 0; i < amt; i++ )
						{
								StateItem record = (StateItem)s_list.States[i];
								d.Items.Add( new ListItem( record.StateName, record.StateCode ) );
						}
				}
		}
}
