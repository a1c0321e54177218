/*
 * Searches a control tree depth-first for the first control whose ID matches the name, ignoring
 * case. Each control is checked before its descendants, and null is returned when nothing matches.
 */
using System;
using System.Web.UI;

namespace WebPage
{
		//============================
		public class FormControls
		{
				public static Control FindName( string name, ControlCollection Controls )
				{
						Control ctrl = null;
						
						foreach( Control control in Controls )
						{
								if( String.Compare( control.ID, name, true ) == 0 )
								{
										ctrl = control;
										break;
								}
								
								ctrl = FindName( name, control.Controls );
								
								if( ctrl != null ) break;
						}
						
						return ctrl;
				}
		}
}
