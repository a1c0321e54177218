/*
 * Checks the radio-button group helpers on a mixed list. The checked button is set and read by
 * name, by index, and by an attribute value, and enabled and cleared buttons are handled.
 */
using System;
using System.Collections;
using System.Web.UI.WebControls;
using Xunit;

using WebPage;

namespace WebPage.Tests
{
		//======================
		public class RadioTests
		{
				/// <summary>
				/// RadioA, RadioB and RadioC with their attribute "code" 10, 20, 30, and one label
				/// among them.
				/// </summary>
				public static ArrayList Group()
				{
						ArrayList control = new ArrayList();
						foreach( string the_name in new string[] { "A", "B", "C" } )
						{
								RadioButton radio = new RadioButton();
								radio.ID = "Radio" + the_name;
								radio.Text = "Text " + the_name;
								// The code is the letter's place in the alphabet with a zero
								// added, so A, B and C get 10, 20 and 30.
								radio.Attributes["code"] = ( the_name[0] - 'A' + 1 ) + "0";
								control.Add( radio );
						}
						// A label is put among the buttons, so the helpers must pass over controls
						// that are not radio buttons.
						control.Insert( 1, new Label() );
						return control;
				}

				[Fact]
				public void ByNameAndByIndex()
				{
						ArrayList control = Group();
						// "c" checks RadioC without regard to case, and Pull gives the name
						// without the Radio prefix.
						UtilRadioButton.Push( control, "c" );
						Assert.Equal( "C", UtilRadioButton.Pull( control ) );
						Assert.Equal( "Text B", UtilRadioButton.GetText( control, "B" ) );

						// Index 2 is RadioB, because the label takes place 1 in the list.
						UtilRadioButton.PushIndex( control, 2 );
						Assert.Equal( 2, UtilRadioButton.PullIndex( control ) );
						Assert.Equal( "B", UtilRadioButton.PullName( control ) );

						( (RadioButton)control[0] ).Enabled = false;
						// A is disabled, so asking to check it leaves B checked.
						UtilRadioButton.PushName( control, "A" );
						Assert.Equal( "B", UtilRadioButton.Pull( control ) );
						Assert.Equal( 2, UtilRadioButton.Enabled( control ) );

						UtilRadioButton.Clear( control );
						Assert.Equal( 0, UtilRadioButton.Enabled( control ) );
						// After Clear, no button is checked, so PullIndex gives -1.
						Assert.Equal( -1, UtilRadioButton.PullIndex( control ) );
				}

				[Fact]
				public void PullAndPushAttribute()
				{
						ArrayList control = Group();
						// No button is checked yet, so the fallback value is returned.
						Assert.Equal( "unknown", UtilRadioButton.PullAttrib( control, "code", "unknown" ) );

						UtilRadioButton.PushAttrib( control, "30", "code" );
						Assert.Equal( "30", UtilRadioButton.PullAttrib( control, "code" ) );

						( (RadioButton)control[0] ).Attributes.Remove( "code" );
						UtilRadioButton.PushAttrib( control, "Missing", "code" );
						Assert.Equal( "A", UtilRadioButton.Pull( control ) );
						// A is checked after the unmatched push but has no code attribute any
						// more, so PullAttrib returns String.Empty rather than the fallback.
						Assert.Equal( String.Empty, UtilRadioButton.PullAttrib( control, "code", "unknown" ) );

						( (RadioButton)control[2] ).Attributes["code"] = "Ab";
						// The attribute value matches without regard to case, so "aB" finds
						// RadioB's "Ab".
						UtilRadioButton.PushAttrib( control, "aB", "code" );
						Assert.Equal( "B", UtilRadioButton.Pull( control ) );
				}
		}
}
