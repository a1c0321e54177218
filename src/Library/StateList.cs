using System;
using System.Collections;

namespace Library
{
		//=====================
		public class StateList
		{
				/// <summary>
				/// States holds StateItem objects only.
				/// </summary>
				public ArrayList States;

				public StateList()
				{
						States = new ArrayList();
				}
		}
}
