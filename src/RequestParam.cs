/*
 * Reads a named request value, preferring posted form fields over the query string. It returns an
 * empty string, never null, when neither holds the key.
 */
using System;
using System.Web;

namespace WebPage
{
		//===============================
		public class RequestParam
		{
				public static string Pull( HttpRequest request, string the_key )
				{
						string the_data = String.Empty;
						
						if( request.Form[the_key] != null )
						{
								the_data = request.Form[the_key];
						}
						else if( request.QueryString[the_key] != null )
						{
								the_data = request.QueryString[the_key];
						}
						
						return the_data;
				}
		}
}
