using System;

namespace Library
{
		//=====================
		public class MyConvert
		{
				/// <summary>
				/// String.Empty for null, else the object's own text.
				/// </summary>
				public static string ToString( object o )
				{
						string the_text = String.Empty;

						if( o != null )
						{
								the_text = o.ToString();
						}

						return the_text;
				}
		}
}
