/*
 * Reads or writes a whole file as UTF-8 text in one call.
 */
using System;
using System.IO;
using System.Text;

namespace Library
{
		//====================
		public class TextFile
		{
				/// <summary>
				/// The whole file, UTF-8.
				/// </summary>
				public static string Read( string fspec )
				{
						return File.ReadAllText( fspec, Encoding.UTF8 );
				}

				//---------------------------------------------------
				public static void Write( string fspec, string the_text )
				{
						// WriteAllText replaces any existing file with this text.
						File.WriteAllText( fspec, the_text, Encoding.UTF8 );
				}
		}
}
