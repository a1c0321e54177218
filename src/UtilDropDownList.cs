/*
 * Finds, selects and reads drop-down items by text or value. Find methods return the first
 * case-insensitive match or -1. Select methods pick that match, fall back to the first item, and
 * do nothing on an empty list. Default methods do the same but add one item carrying the given
 * string to an empty list. Pull methods return the selected item's text or value, or an empty
 * string.
 */
using System;
using System.Web.UI.WebControls;

namespace WebPage
{
		//===================================
		public class UtilDropDownList
		{
				//--------------------------------------------
				public static int FindText( DropDownList d, string t )
				{
						int found = -1;
						
						int amt = d.Items.Count;
						for( int i = 0; i < amt; i++ )
						{
								ListItem item = d.Items[i];
								if( String.Compare( t, item.Text, true ) == 0 )
								{
										found = i;
										break;
								}
						}
						
						return found;
				}

				//---------------------------------------------
				public static int FindValue( DropDownList d, string t )
				{
						int found = -1;
						
						int amt = d.Items.Count;
						for( int i = 0; i < amt; i++ )
						{
								ListItem item = d.Items[i];
								if( String.Compare( t, item.Value, true ) == 0 )
								{
										found = i;
										break;
								}
						}
						
						return found;
				}
				
				//-------------------------------------------------
				public static void SelectText( DropDownList d, string t )
				{
						int amt = d.Items.Count;
						if( amt > 0 )
						{
								int found = FindText( d, t );
								if( found == -1 )
								{
										// A missing text selects index 0, so a non-empty list
										// always ends with an item selected.
										found = 0;
								}
								d.SelectedIndex = found;
						}
				}
				
				//--------------------------------------------------
				public static void SelectValue( DropDownList d, string t )
				{
						int amt = d.Items.Count;
						if( amt > 0 )
						{
								int found = FindValue( d, t );
								if( found == -1 )
								{
										found = 0;
								}
								d.SelectedIndex = found;
						}
				}
				
				//---------------------------------------------------
				public static void DefaultText( DropDownList d, string t )
				{
						int amt = d.Items.Count;
						if( amt > 0 )
						{
								int found = FindText( d, t );
								if( found == -1 )
								{
										found = 0;
								}
								d.SelectedIndex = found;
						}
						else
						{
								// On an empty list the string becomes the only item's text, with
								// an empty value. DefaultValue mirrors this, using the string as
								// the value with empty text.
								d.Items.Add( new ListItem( t, String.Empty ) );
						}
				}
				
				//----------------------------------------------------
				public static void DefaultValue( DropDownList d, string t )
				{
						int amt = d.Items.Count;
						if( amt > 0 )
						{
								int found = FindValue( d, t );
								if( found == -1 )
								{
										found = 0;
								}
								d.SelectedIndex = found;
						}
						else
						{
								d.Items.Add( new ListItem( String.Empty, t ) );
						}
				}
				
				//---------------------------------
				public static string PullText( DropDownList d )
				{
						string t = String.Empty;

						// Returns an empty string when no item is selected, which includes an
						// empty list.
						if( d.SelectedItem != null )
						{
								t = d.SelectedItem.Text;
						}
						
						return t;
				}
				
				//----------------------------------
				public static string PullValue( DropDownList d )
				{
						string t = String.Empty;

						if( d.SelectedItem != null )
						{
								t = d.SelectedItem.Value;
						}
						
						return t;	
				}
		}
}
