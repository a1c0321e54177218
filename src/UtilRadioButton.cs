/*
 * Treats an ArrayList of controls as one radio group and skips any entry that is not a
 * RadioButton. Clear unchecks and disables each button, and Enabled counts the enabled ones. Pull
 * methods find the first checked button and report its ID with a prefix cut off (default "Radio"),
 * its list index, or an attribute value. Push methods uncheck every button and check the enabled
 * ones matching a name, index or attribute. If none matched, they check the first enabled button
 * instead. GetText returns the caption of the button whose prefix-stripped ID matches a name.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;

using Library;

namespace WebPage
{
		//================================
		public class UtilRadioButton
		{
				public static void Clear( ArrayList control )
				{
						int amt = control.Count;
						
						if( amt > 0 )
						{
								for( int i = 0; i < amt; i++ )
								{
										if( control[i] is RadioButton )
										{
												RadioButton radio = (RadioButton)control[i];
												radio.Checked = false;
												// Push methods only check enabled buttons, so after
												// Clear the group stays unselected until some
												// buttons are enabled again.
												radio.Enabled = false;
										}
								}
						}
				}
				
				//--------------------------------------------
				public static int Enabled( ArrayList control )
				{
						int found = 0;

						int amt = control.Count;
						if( amt > 0 )
						{
								for( int i = 0; i < amt; i++ )
								{
										// Only RadioButton entries are counted, so the result can
										// be less than the list's Count.
										if( control[i] is RadioButton )
										{
												RadioButton radio = (RadioButton)control[i];
												if( radio.Enabled )
												{
														found++;
												}
										}
								}
						}
						
						return found;
				}
				
				//---------------------------------------
				public static string Pull( ArrayList control )
				{
						return PullName( control );
				}
				
				//------------------------------------------
				public static string PullName( ArrayList control )
				{
						// With the default prefix Radio, a checked button with ID RadioYes yields
						// Yes.
						return PullName( control, "Radio" );
				}
				
				//-----------------------------------------------------
				public static string PullName( ArrayList control, string prefix )
				{
						// An empty result means no button is checked or the list holds no
						// RadioButton.
						string name = String.Empty;
						
						int amt = control.Count;
						if( amt > 0 )
						{
								for( int i = 0; i < amt; i++ )
								{
										if( control[i] is RadioButton )
										{
												RadioButton radio = (RadioButton)control[i];
												if( radio.Checked )
												{
														// The prefix is cut by length only, without checking
														// its text. With prefix Radio, ID RadioMonthly gives
														// Monthly. Each ID must be at least as long as the
														// prefix, or Substring throws.
														name = radio.ID.Substring( prefix.Length );
														break;
												}
										}
								}
						}
						
						return name;
				}
				
				//-------------------------------------------
				public static int PullIndex( ArrayList control )
				{
						// The index counts every list entry, not only radio buttons, so it is the
						// same position that PushIndex expects. A result of -1 means nothing is
						// checked.
						int index = -1;
						
						int amt = control.Count;
						if( amt > 0 )
						{
								for( int i = 0; i < amt; i++ )
								{
										if( control[i] is RadioButton )
										{
												RadioButton radio = (RadioButton)control[i];
												if( radio.Checked )
												{
														index = i;
														break;
												}
										}
								}
						}
						
						return index;
				}
				
				//----------------------------------------------------------
				public static string PullAttrib( ArrayList control, string attrib )
				{
						return PullAttrib( control, attrib, String.Empty );
				}
				
				//--------------------------------------------------------------------------
				public static string PullAttrib( ArrayList control, string attrib, string unknown )
				{
						// unknown is returned only when no button is checked. A checked button
						// without the attribute yields whatever MyConvert.ToString gives for a
						// null value.
						string val = unknown;
						
						int amt = control.Count;
						if( amt > 0 )
						{
								for( int i = 0; i < amt; i++ )
								{
										if( control[i] is RadioButton )
										{
												RadioButton radio = (RadioButton)control[i];
												if( radio.Checked )
												{
														val = MyConvert.ToString( radio.Attributes[attrib] );
														break;
												}
										}
								}
						}
						
						return val;
				}
				
				//------------------------------------------------
				public static void Push( ArrayList control, string name )
				{
						PushName( control, name );
				}
				
				//--------------------------------------------------------
				public static void PushName( ArrayList control, string name )
				{
						PushName( control, name, "Radio" );
				}
				
				//------------------------------------------------------------------
				public static void PushName( ArrayList control, string name, string prefix )
				{
						int amt = control.Count;
						if( amt > 0 )
						{
								bool found = false;
								
								int i;
								for( i = 0; i < amt; i++ )
								{
										if( control[i] is RadioButton )
										{
												RadioButton radio = (RadioButton)control[i];
												// Every button, enabled or not, is unchecked first,
												// so a checked disabled button never stays checked
												// after a Push.
												radio.Checked = false;
												if( radio.Enabled )
												{
														string the_name = radio.ID.Substring( prefix.Length );
														// Every enabled button whose name matches ignoring
														// case is checked, not only the first one.
														if( String.Compare( the_name, name, true ) == 0 )
														{
																radio.Checked = true;
																found = true;
														}
												}
										}
								}
								
								// When no enabled button matched, the first enabled button in list
								// order is checked. If none is enabled, nothing ends up checked.
								if( !found )
								{
										for( i = 0; i < amt; i++ )
										{
												if( control[i] is RadioButton )
												{
														RadioButton radio = (RadioButton)control[i];
														if( radio.Enabled )
														{
																radio.Checked = true;
																break;
														}
												}
										}
								}
						}
				}
				
				//---------------------------------------------------
				public static void PushIndex( ArrayList control, int i )
				{
						int amt = control.Count;
						if( amt > 0 )
						{
								bool found = false;
								int q;
								
								for( q = 0; q < amt; q++ )
								{
										if( control[q] is RadioButton )
										{
												RadioButton radio = (RadioButton)control[q];
												radio.Checked = false;
												// i is a position in the whole list, as PullIndex
												// returns it. An index that points at a disabled
												// button, at a non-radio entry, or outside the list
												// falls back to the first enabled button.
												if( radio.Enabled && q == i )
												{
														radio.Checked = true;
														found = true;
												}
										}
								}
								
								if( !found )
								{
										for( q = 0; q < amt; q++ )
										{
												if( control[q] is RadioButton )
												{
														RadioButton radio = (RadioButton)control[q];
														if( radio.Enabled )
														{
																radio.Checked = true;
																break;
														}
												}
										}
								}
						}
				}
				
				//-------------------------------------------------------------------------------------
				public static void PushAttrib( ArrayList control, string text, string attrib )
				{
						int amt = control.Count;
						if( amt > 0 )
						{
								bool found = false;
								int i;
								
								for( i = 0; i < amt; i++ )
								{
										if( control[i] is RadioButton )
										{
												RadioButton radio = (RadioButton)control[i];
												radio.Checked = false;
												if( radio.Enabled )
												{
														// The attribute value is compared ignoring case, so
														// passing a value that PullAttrib returned restores
														// that selection while the button is still enabled.
														string the_text = MyConvert.ToString( radio.Attributes[attrib] );
														if( String.Compare( the_text, text, true ) == 0 )
														{
																radio.Checked = true;
																found = true;
														}
												}
										}
								}
								
								if( !found )
								{
										for( i = 0; i < amt; i++ )
										{
												if( control[i] is RadioButton )
												{
														RadioButton radio = (RadioButton)control[i];
														if( radio.Enabled )
														{
																radio.Checked = true;
																break;
														}
												}
										}
								}
						}
				}
				
				//-----------------------------------------------------
				public static string GetText( ArrayList control, string name )
				{
						return GetText( control, name, "Radio" );
				}
				
				//-----------------------------------------------------------------
				public static string GetText( ArrayList control, string name, string prefix )
				{
						string text = String.Empty;
						
						int amt = control.Count;
						if( amt > 0 )
						{
								for( int i = 0; i < amt; i++ )
								{
										if( control[i] is RadioButton )
										{
												RadioButton radio = (RadioButton)control[i];
												// Unlike the Pull and Push methods, this lookup
												// ignores Checked and Enabled. It returns the first
												// button matching by name, or an empty string when
												// none matches.
												string the_name = radio.ID.Substring( prefix.Length );
												
												if( String.Compare( the_name, name, true ) == 0 )
												{
														text = radio.Text;
														break;
												}
										}
								}
						}
						
						return text;
				}
		}
}
