using System;
using System.Collections;

namespace Library
{
		//========================
		public class LangStrTable
		{
				/// <summary>
				/// The page's own strings, the messages its code shows, by name; kept sorted so the
				/// language file lists them in a steady order.
				/// </summary>
				public SortedList Strings;

				public LangStrTable()
				{
						Strings = new SortedList();
				}

				/// <summary>
				/// String.Empty for a name the table lacks.
				/// </summary>
				public string this[string name]
				{
						get
						{
								return MyConvert.ToString( Strings[name] );
						}

						set
						{
								Strings[name] = value;
						}
				}
		}
}
