/*
 * Checks the form helpers on small control trees built in code. These cover the postback dispatch
 * to a page method, the ID search, hiding error labels, and panel switching.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Xunit;

using WebPage;

namespace WebPage.Tests
{
		//=====================
		public class FormTests
		{
				//==============================
				public class RowPage : Page
				{
						/// <summary>
						/// DeleteRow records the control text it was given here, so the test can
						/// see which call arrived.
						/// </summary>
						public string the_row = String.Empty;

						private void DeleteRow( string the_control )
						{
								// "Bad" makes DeleteRow throw, so the test can check how PostBack
								// reports a failing method.
								if( the_control == "Bad" )
								{
										throw new InvalidOperationException( "no such row" );
								}
								the_row = the_control;
						}
				}

				//--------------------------------------------------------
				public static Control Make( Control control, string the_id )
				{
						// Setting the ID and returning the same control lets a control be built
						// and named in one expression; callers cast it back to its type.
						control.ID = the_id;
						return control;
				}

				[Fact]
				public void PostBackCallsRegisteredMethodWithRestOfName()
				{
						RowPage my_page = new RowPage();
						StateBag view_state = new StateBag();
						DynamicControl.Register( view_state, "Delete_", "DeleteRow" );
						// The name after the registered prefix "Delete_" is passed to DeleteRow,
						// giving "Row12", even though DeleteRow is private.
						DynamicControl.PostBack( view_state, "Delete_Row12", my_page );
						Assert.Equal( "Row12", my_page.the_row );

						DynamicControl.Register( view_state, "Delete_", "DeleteRow" );
						Exception e = Assert.Throws<Exception>( () => DynamicControl.PostBack( view_state, "Delete_Bad", my_page ) );
						// The expected message names the method and the control text, and wraps
						// the inner exception's message in braces.
						Assert.Equal( "Error in DynamicControl.PostBack method \"DeleteRow\", control \"Bad\" {no such row}", e.Message );
				}

				[Fact]
				public void FindNameSearchesNestedIgnoringCase()
				{
						HtmlForm form = new HtmlForm();
						Panel panel = (Panel)Make( new Panel(), "PanelA" );
						Control label = Make( new Label(), "LabelName" );
						form.Controls.Add( panel );
						panel.Controls.Add( label );

						// The label is found inside a panel, and the search ignores case.
						Assert.Same( label, FormControls.FindName( "labelname", form.Controls ) );
						Assert.Null( FormControls.FindName( "Absent", form.Controls ) );
				}

				[Fact]
				public void ErrorOffHidesErrorLabelsOnly()
				{
						Panel panel = new Panel();
						Control error = Make( new Label(), "errorName" );
						Control other = Make( new Label(), "LabelName" );
						panel.Controls.Add( Make( new Panel(), "Inner" ) );
						panel.Controls[0].Controls.Add( error );
						panel.Controls.Add( other );

						// Only the label whose ID is errorName is hidden, even though it sits in a
						// nested panel; LabelName stays visible.
						FormLabels.ErrorOff( panel.Controls );
						Assert.False( error.Visible );
						Assert.True( other.Visible );
				}

				[Fact]
				public void JumpToShowsOnePanelAndGetNameNamesIt()
				{
						HtmlForm form = new HtmlForm();
						form.Controls.Add( Make( new Panel(), "PanelA" ) );
						form.Controls.Add( Make( new Panel(), "PanelB" ) );

						// JumpTo matches "panelb" without regard to case and hides PanelA, but
						// GetName gives back the ID as written.
						FormPanels.JumpTo( form, "panelb" );
						Assert.False( form.Controls[0].Visible );
						Assert.Equal( "PanelB", FormPanels.GetName( form ) );

						Exception e = Assert.Throws<Exception>( () => FormPanels.JumpTo( form, "PanelC" ) );
						Assert.Equal( "Panel \"PanelC\" not found.", e.Message );
				}
		}
}
