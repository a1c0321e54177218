/*
 * Keeps a trail of visited pages as one pipe-separated string. Enter cuts the trail just before
 * the first case-insensitive match of the page and then appends the page. GetExit returns the
 * entry before the last one.
 */
using System;

namespace WebPage
{
		//=====================
		public class PageChain
		{
				public static string Enter( string my_chain, string my_page )
				{
						string new_chain = String.Empty;
						
						if( my_chain.Length > 0 )
						{
								string[] pages = my_chain.Split( '|' );
								// For chain "A|B|C", entering "B" gives "A|B" and entering "D"
								// gives "A|B|C|D".
								for( int i = 0; i < pages.Length; i++ )
								{
										if( String.Compare( pages[i], my_page, true ) == 0 )
										{
												break;
										}
										
										if( new_chain.Length > 0 )
										{
												new_chain += '|';
										}
										
										new_chain += pages[i];
								}
						}
						
						if( new_chain.Length > 0 )
						{
								new_chain += '|';
						}

						new_chain += my_page;
						
						return new_chain;
				}
				
				public static string GetExit( string my_chain )
				{
						string my_page = String.Empty;
						
						if( my_chain.Length > 0 )
						{
								string[] pages = my_chain.Split( '|' );
								int amt = pages.Length;
								// A chain with only one page has no previous page, so the result
								// is an empty string.
								if( amt > 1 )
								{
										my_page = pages[amt - 2].Trim();
								}
						}
						
						return my_page;
				}
		}
}
