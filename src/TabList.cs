/*
 * Wraps an ArrayList of TabItem objects with a count, a typed indexer and a name lookup. Find
 * returns the first index whose Name matches ignoring case, or -1.
 */
using System;
using System.Collections;

namespace WebPage
{
		//==================
		public class TabList
		{
				public ArrayList List;
				
				public TabList()
				{
						List = new ArrayList();
				}
				
				//--------
				public int Count
				{
						get
						{
								return List.Count;
						}
				}
				
				//---
				public TabItem this[int i]
				{
						get
						{
								// List is public, so any entry that is not a TabItem makes this
								// cast throw InvalidCastException.
								return (TabItem)List[i];
						}
				}
				
				//------------------------
				public int Find( string name )
				{
						int found = -1;
						
						int amt = Count;
						for( int i = 0; i < amt; i++ )
						{
								TabItem obj = this[i];
								if( String.Compare( name, obj.Name, true ) == 0 )
								{
										found = i;
										break;
								}
						}
						
						return found;
				}
		}
}
