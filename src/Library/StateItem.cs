using System;

namespace Library
{
		//=====================
		public class StateItem
		{
				/// <summary>
				/// One state of a StateList: its code is the list value, its name the list text.
				/// </summary>
				public string StateCode;
				public string StateName;

				//--------------------------------------------------
				public StateItem( string StateCode, string StateName )
				{
						this.StateCode = StateCode;
						this.StateName = StateName;
				}
		}
}
