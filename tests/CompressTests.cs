/*
 * Checks that text, bytes and LZW data come back unchanged through compression, including the edge
 * cases of the LZW coder.
 */
using System;
using System.Text;
using System.Web.UI;
using Xunit;

using Library;
using WebPage;

namespace WebPage.Tests
{
		//=========================
		public class CompressTests
		{
				[Fact]
				public void StringAndBytesThroughViewState()
				{
						string the_text = String.Empty;
						for( int i = 0; i < 200; i++ )
						{
								// Cycling through seven row texts gives LZW many repeats, so the
								// stored bytes must come out shorter than the UTF-8 text.
								the_text += "Row " + ( i % 7 ) + " of the table; ";
						}

						StateBag view_state = new StateBag();
						ViewStateCompress.SetString( view_state, "Text", the_text );
						Assert.True( ( (byte[])view_state["Text"] ).Length < Encoding.UTF8.GetByteCount( the_text ) );
						Assert.Equal( the_text, ViewStateCompress.GetString( view_state, "Text" ) );

						byte[] data = new byte[256];
						for( int i = 0; i < 256; i++ )
						{
								// Because 37 is odd, i*37 mod 256 visits each byte value once, so
								// the data has no repeats to reuse.
								data[i] = (byte)( ( i * 37 + 11 ) % 256 );
						}
						ViewStateCompress.SetFile( view_state, "File", data );
						Assert.Equal( data, ViewStateCompress.GetFile( view_state, "File" ) );
				}

				[Fact]
				public void LzwUnknownCodeEmptyInputAndFullDictionary()
				{
						// "aaaaaaa" encodes as 97, 256, 257, 97, and codes 256 and 257 each arrive
						// before the decoder has added them, which takes its
						// previous-plus-first-byte branch.
						byte[] data = Encoding.ASCII.GetBytes( "aaaaaaa" );
						Assert.Equal( data, CompLZW.CompOut( CompLZW.CompIn( data ) ) );
						Assert.Empty( CompLZW.CompIn( new byte[0] ) );
						Assert.Empty( CompLZW.CompOut( new byte[0] ) );

						// Enough varied input to fill all 65,536 codes and go on past them.
						data = new byte[400000];
						// The fixed seed makes the run repeatable, and random data fills the
						// dictionary so both sides stop adding codes at the same count.
						new Random( 5 ).NextBytes( data );
						Assert.Equal( data, CompLZW.CompOut( CompLZW.CompIn( data ) ) );
				}
		}
}
