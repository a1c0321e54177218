/*
 * Unit tests check the observable rules of the page helpers: clamping of birth dates and ages,
 * cookie encoding round trips, the pipe-separated page chain, query-string lookup and tab lookup
 * by name. Each test builds its input directly and checks only returned values.
 */
using System;
using System.Web;
using Xunit;

using WebPage;

namespace WebPage.Tests
{
		//======================
		public class ValueTests
		{
				[Fact]
				public void DateOfBirthAndAgeAreClamped()
				{
						DateTime today = DateTime.Today;
						Assert.Equal( today, InputRangeTest.DOB( today.AddDays( 3 ) ) );
						// A birth date 150 years back is clamped to the oldest accepted date, one
						// day short of 101 years ago.
						Assert.Equal( today.AddYears( -101 ).AddDays( 1 ), InputRangeTest.DOB( today.AddYears( -150 ) ) );
						Assert.Equal( today.AddYears( -40 ), InputRangeTest.DOB( today.AddYears( -40 ) ) );

						Assert.Equal( 0, InputRangeTest.Age( -5 ) );
						Assert.Equal( 100, InputRangeTest.Age( 130 ) );
						Assert.Equal( 42, InputRangeTest.Age( 42 ) );
				}

				[Fact]
				public void CookieTextAndBytesRoundTrip()
				{
						string the_text = "Año; naïve=1, €";
						string my_cookie = MyCookie.PutString( the_text );
						// Semicolons separate cookie pairs in an HTTP header, so the encoded text
						// must not contain one.
						Assert.DoesNotContain( ";", my_cookie );
						Assert.Equal( the_text, MyCookie.GetString( my_cookie ) );

						byte[] my_file = new byte[] { 0, 59, 255, 61 };
						Assert.Equal( my_file, MyCookie.GetFile( MyCookie.PutFile( my_file ) ) );
				}

				[Fact]
				public void PageChainEnterAndExit()
				{
						string my_chain = PageChain.Enter( String.Empty, "A" );
						my_chain = PageChain.Enter( PageChain.Enter( my_chain, "B" ), "C" );
						Assert.Equal( "A|B|C", my_chain );
						Assert.Equal( "B", PageChain.GetExit( my_chain ) );
						// Entering a name already in the chain, matched ignoring case, cuts the
						// chain back to that entry and keeps the new spelling, so C is dropped.
						Assert.Equal( "A|b", PageChain.Enter( my_chain, "b" ) );
						Assert.Equal( String.Empty, PageChain.GetExit( "A" ) );
				}

				[Fact]
				public void RequestValueFromQueryStringOrEmpty()
				{
						HttpRequest request = new HttpRequest( "Default.aspx", "http://localhost/Default.aspx?id=12", "id=12" );
						Assert.Equal( "12", RequestParam.Pull( request, "id" ) );
						// A missing key yields an empty string, not null.
						Assert.Equal( String.Empty, RequestParam.Pull( request, "name" ) );
				}

				[Fact]
				public void TabListFindsByNameIgnoringCase()
				{
						TabList tabs = new TabList();
						tabs.List.Add( new TabItem( "Owner", null, null ) );
						tabs.List.Add( new TabItem( "Payee", null, null ) );
						Assert.Equal( 1, tabs.Find( "PAYEE" ) );
						Assert.Equal( -1, tabs.Find( "Other" ) );
				}
		}
}
