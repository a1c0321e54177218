/*
 * Recursively hides every visible Label anywhere in a control tree whose ID starts with ERROR
 * after trimming and ignoring case. Labels with no ID are left alone.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebPage
{
		//==========================
		public class FormLabels
		{
				public static void ErrorOff( ControlCollection Controls )
				{
						foreach( Control control in Controls )
						{
								if( control is Label )
								{
										Label lab = (Label)control;

										if( lab.ID != null && lab.ID.Trim().ToUpper().StartsWith( "ERROR" ) && lab.Visible )
										{
												lab.Visible = false;
										}
								}
								
								ErrorOff( control.Controls );
						}
				}
		}
}
