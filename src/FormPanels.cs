/*
 * Switches which Panel is shown among the direct children of a form or control. JumpTo shows the
 * panel whose ID matches the name ignoring case and hides every sibling panel, throwing when none
 * matched. GetName reports the ID of the first visible direct child panel. Nested panels are never
 * examined.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebPage
{
		//=========================
		public class FormPanels
		{
				public static void JumpTo( HtmlForm form, string name )
				{
						Control parent = form;
						JumpTo( parent, name );
				}
				
				//--------------------------------------------
				public static void JumpTo( Control parent, string name )
				{
						bool found = false;
						int amt = parent.Controls.Count;
						
						for( int i = 0; i < amt; i++ )
						{
								Control control = parent.Controls[i];
								if( control is Panel )
								{
										Panel panel = (Panel)control;
										if( panel.ID != null && String.Compare( panel.ID, name, true ) == 0 )
										{
												panel.Visible = true;
												found = true;
										}
										else
										{
												panel.Visible = false;
										}
								}
						}
						
						// The throw comes after the loop, so when the name is missing every panel
						// has already been hidden.
						if( !found ) throw new Exception( "Panel \"" + name + "\" not found." );
				}
				
				//---------------------------------------
				public static string GetName( HtmlForm form )
				{
						Control parent = form;
						return GetName( parent );
				}
				
				//------------------------------------------
				public static string GetName( Control parent )
				{
						string the_name = String.Empty;
						
						int amt = parent.Controls.Count;
						for( int i = 0; i < amt; i++ )
						{
								Control control = parent.Controls[i];
								// Returns an empty string when no direct child panel is visible.
								if( control is Panel && control.Visible )
								{
										the_name = control.ID;
										break;
								}
						}
						
						return the_name;
				}
		}
}
