/*
 * Checks how a product profile is read by key, listed and filled into drop-downs. It also checks
 * that profiles and packets come back through view state.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Xunit;

using Library;
using WebPage;

namespace WebPage.Tests
{
		//========================
		public class ProfileTests
		{
				/// <summary>
				/// Silver has no Mode or Withdraw section, and Version has no child elements, so
				/// ListRecord leaves Version out.
				/// </summary>
				public const string Markup = "<Profile><Gold><Name>Gold[SM]</Name><Index>7</Index>"
						+ "<Mode><Root>1</Root><Annually>1</Annually><Monthly>1</Monthly></Mode>"
						+ "<Withdraw><Root>1</Root><Amount>1</Amount><Percent>1</Percent><RMD>1</RMD></Withdraw></Gold>"
						+ "<Silver><Name>Silver</Name><Index>9</Index></Silver><Version>2</Version></Profile>";

				//----------------------------------------
				public static ProdProfile Load( string root )
				{
						ProdProfile profile = new ProdProfile();
						profile.MarkupIn( Markup, "Profile" );
						profile.Root = root;
						return profile;
				}

				[Fact]
				public void ProductListKeepsRoot()
				{
						ProdProfile profile = Load( "Gold" );
						DropDownList d = ListTests.Filled();
						DropDownProduct.Fill( d, profile );

						// Each record gives its Name as text and its Index as value, and
						// "Gold[SM]" shows as "Gold".
						Assert.Equal( "Gold/7,Silver/9", ListTests.Items( d ) );
						// Filling the list reads every record, yet the profile's Root is expected
						// to be Gold again afterwards.
						Assert.Equal( "Gold", profile.Root );
				}

				[Fact]
				public void ModeListFromProfileWithAndWithoutSection()
				{
						DropDownList d = ListTests.Filled();
						DropDownMode.Fill( d, Load( "Gold" ), "Mode" );
						// The Mode section's Root element gives no item; Annually and Monthly
						// become Annual/0 and Monthly/3.
						Assert.Equal( "Annual/0,Monthly/3", ListTests.Items( d ) );

						DropDownMode.Fill( d, Load( "Silver" ), "Mode" );
						// Silver has no Mode section, so only Annual/0 is listed.
						Assert.Equal( "Annual/0", ListTests.Items( d ) );
				}

				[Fact]
				public void WithdrawalListFromProfile()
				{
						DropDownList d = ListTests.Filled();
						DropDownWithType.Fill( d, 1, Load( "Gold" ), "Withdraw" );
						Assert.Equal( "Amount/Amount,Percent/Percent,RMD/RMD", ListTests.Items( d ) );

						DropDownWithType.Fill( d, 0, Load( "Gold" ), "Withdraw" );
						Assert.Equal( "Amount/Amount,Percent/Percent", ListTests.Items( d ) );
				}

				[Fact]
				public void ProfileAndPacketThroughViewState()
				{
						StateBag view_state = new StateBag();
						ViewStateCompress.SetProfile( view_state, "Profile", Load( "Gold" ) );
						ProdProfile profile = ViewStateCompress.GetProfile( view_state, "Profile" );
						// Root is set again on the profile read back before keys below Gold are
						// looked up.
						profile.Root = "Gold";
						Assert.Equal( 7, profile.GetInt32( "Index" ) );
						Assert.Equal( 1, profile.GetInt32( "Withdraw.RMD" ) );

						Packet packet = new Packet();
						// The escaped ampersand must survive the trip through view state.
						packet.MarkupIn( "<Packet><Name>A &amp; B</Name><List><Item>1</Item></List></Packet>", "Packet" );
						ViewStateCompress.SetPacket( view_state, "Packet", packet );
						Assert.Equal( packet.MarkupOut( false ), ViewStateCompress.GetPacket( view_state, "Packet" ).MarkupOut( false ) );
						// Indented output puts each top-level element of the fragment on its own
						// line and indents Item by two spaces. The line endings are made uniform
						// so the test passes on any platform.
						Assert.Equal( "<Name>A &amp; B</Name>\r\n<List>\r\n  <Item>1</Item>\r\n</List>", packet.MarkupOut( true ).Replace( Environment.NewLine, "\r\n" ) );
				}

				[Fact]
				public void RecordsAndMissingKeys()
				{
						ProdProfile profile = Load( String.Empty );
						Assert.Equal( new string[] { "Gold", "Silver" }, profile.ListRecord( String.Empty ) );
						profile.Root = "Gold";
						// With Root "Gold", Names of ".Mode" splits "Gold..Mode" and drops the
						// empty part, so the keys come back as Gold.Mode and Gold.Withdraw.
						Assert.Equal( new string[] { "Gold.Mode", "Gold.Withdraw" }, profile.ListRecord( String.Empty ) );
						Assert.Empty( profile.ListRecord( "Missing" ) );

						Assert.False( profile.Exists( "Mode.Quarterly" ) );
						Assert.Equal( String.Empty, profile.GetString( "Mode.Quarterly" ) );
						Assert.Equal( 0, profile.GetInt32( "Mode.Quarterly" ) );
						// Gold's Name is "Gold[SM]", which is not a number, so TryParse leaves 0.
						Assert.Equal( 0, profile.GetInt32( "Name" ) );
				}
		}
}
