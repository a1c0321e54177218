/*
 * Fills two drop-down lists, one from a state list and one from a product profile, and prints what
 * they show. It then fills a third with the Gold product's payment modes. Last, it stores the
 * profile in a view state and reads it back.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using Library;
using WebPage;

namespace Example
{
		//===================
		public class Program
		{
				public static void Main()
				{
						StateList s_list = new StateList();
						s_list.States.Add( new Library.StateItem( "TX", "Texas" ) );
						s_list.States.Add( new Library.StateItem( "OH", "Ohio" ) );

						DropDownList state = new DropDownList();
						DropDownState.Fill( state, s_list );
						UtilDropDownList.SelectValue( state, "OH" );
						Console.WriteLine( "State: " + UtilDropDownList.PullText( state ) );

						ProdProfile profile = new ProdProfile();
						// MarkupIn keeps only the children of the first Profile element, so Gold
						// and Silver become the top-level records that keys are read from.
						profile.MarkupIn( "<Profile><Gold><Name>Gold[SM]</Name><Index>7</Index><Mode><Root>1</Root><Annually>1</Annually><Monthly>1</Monthly></Mode></Gold>"
								+ "<Silver><Name>Silver</Name><Index>9</Index></Silver></Profile>", "Profile" );

						DropDownList product = new DropDownList();
						DropDownProduct.Fill( product, profile );
						Console.WriteLine( "Products: " + product.Items[0].Text + ", " + product.Items[1].Text );

						// With Root "Gold", the key "Mode" resolves to Gold.Mode.
						profile.Root = "Gold";
						DropDownList mode = new DropDownList();
						DropDownMode.Fill( mode, profile, "Mode" );
						Console.WriteLine( "Gold modes: " + mode.Items.Count + ", last " + mode.Items[mode.Items.Count - 1].Text );

						StateBag view_state = new StateBag();
						ViewStateCompress.SetProfile( view_state, "Profile", profile );
						ProdProfile kept = ViewStateCompress.GetProfile( view_state, "Profile" );
						// With Root "Silver", Names("Index") splits "Silver.Index" into Silver and
						// Index, so the markup's 9 is printed.
						kept.Root = "Silver";
						Console.WriteLine( "Silver index from view state: " + kept.GetInt32( "Index" ) );
				}
		}
}
