/*
 * Holds a tab's name with two optional event handlers, PushBack and PushNext. The parameterless
 * constructor starts with an empty name and no handlers.
 */
using System;

namespace WebPage
{
		//===================
		public class TabItem
		{
				public string Name;
				public EventHandler PushBack;
				public EventHandler PushNext;
				
				public TabItem()
				{
						Name = String.Empty;
						PushBack = null;
						PushNext = null;
				}
				
				//-----------------------------------------------------
				public TabItem( string Name, EventHandler PushBack,
												EventHandler PushNext )
				{
						this.Name = Name;
						this.PushBack = PushBack;
						this.PushNext = PushNext;
				}
		}
}
