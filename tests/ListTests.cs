/*
 * Checks that each drop-down filler builds the expected list items. It also checks the find,
 * select, default and read helpers of UtilDropDownList.
 */
using System;
using System.Web.UI.WebControls;
using Xunit;

using Library;
using WebPage;

namespace WebPage.Tests
{
		//=====================
		public class ListTests
		{
				/// <summary>
				/// The items as "text/value" joined by commas.
				/// </summary>
				public static string Items( DropDownList d )
				{
						// Each item is written as text/value and joined by commas, so an item with
						// empty text shows as "/value".
						string the_text = String.Empty;
						foreach( ListItem item in d.Items )
						{
								the_text += ( the_text.Length > 0 ? "," : String.Empty ) + item.Text + "/" + item.Value;
						}
						return the_text;
				}

				//----------------------------------
				public static DropDownList Filled()
				{
						DropDownList d = new DropDownList();
						// The old item lets each Fill test show that earlier items are removed
						// before filling.
						d.Items.Add( new ListItem( "Old", "x" ) );
						return d;
				}

				[Fact]
				public void AgeListRunsFromStartToBelowStop()
				{
						DropDownList d = Filled();
						// The stop value is not included, so 18 to 21 gives 18, 19 and 20.
						DropDownAge.Fill( d, 18, 21 );
						Assert.Equal( "18/18,19/19,20/20", Items( d ) );
				}

				[Fact]
				public void FixedModeAndWithdrawalLists()
				{
						DropDownList d = Filled();
						DropDownMode.Fill( d );
						Assert.Equal( "Annual/0,Semi-Annual/1,Quarterly/2,Monthly/3", Items( d ) );

						DropDownWithType.Fill( d );
						Assert.Equal( "Amount/Amount,Interest/Interest,Free/Free", Items( d ) );
						// Passing 1 adds RMD after the three fixed withdrawal types.
						DropDownWithType.Fill( d, 1 );
						Assert.Equal( "Amount/Amount,Interest/Interest,Free/Free,RMD/RMD", Items( d ) );
				}

				[Fact]
				public void SexList()
				{
						DropDownList d = Filled();
						DropDownSex.Fill( d );
						Assert.Equal( "Male/0,Female/1", Items( d ) );
				}

				[Fact]
				public void StateListGivesNameAsTextAndCodeAsValue()
				{
						StateList s_list = new StateList();
						s_list.States.Add( new Library.StateItem( "TX", "Texas" ) );
						s_list.States.Add( new Library.StateItem( "OH", "Ohio" ) );

						DropDownList d = Filled();
						DropDownState.Fill( d, s_list );
						Assert.Equal( "Texas/TX,Ohio/OH", Items( d ) );
				}

				[Fact]
				public void FindSelectDefaultAndPull()
				{
						DropDownList d = new DropDownList();
						// A list with no items reads as String.Empty.
						Assert.Equal( String.Empty, UtilDropDownList.PullText( d ) );
						// On an empty list, DefaultValue adds an item with empty text and that
						// value, and DefaultText adds one with that text and an empty value.
						UtilDropDownList.DefaultValue( d, "none" );
						Assert.Equal( "/none", Items( d ) );
						d.Items.Clear();
						UtilDropDownList.DefaultText( d, "Choose" );
						Assert.Equal( "Choose/", Items( d ) );

						DropDownSex.Fill( d );
						// FindText ignores case, and FindValue gives -1 when no item has the
						// value.
						Assert.Equal( 1, UtilDropDownList.FindText( d, "FEMALE" ) );
						Assert.Equal( -1, UtilDropDownList.FindValue( d, "2" ) );

						UtilDropDownList.SelectValue( d, "1" );
						Assert.Equal( "Female", UtilDropDownList.PullText( d ) );
						// Text that matches no item leaves the first item, value 0, as the one
						// read.
						UtilDropDownList.SelectText( d, "Other" );
						Assert.Equal( "0", UtilDropDownList.PullValue( d ) );
						// Value "1" already exists, so DefaultValue selects Female.
						UtilDropDownList.DefaultValue( d, "1" );
						Assert.Equal( "1", UtilDropDownList.PullValue( d ) );
				}
		}
}
