/*
 * Clamps a birth date and an age into fixed ranges, moving out-of-range values to the nearest
 * bound instead of raising errors.
 */
using System;

namespace WebPage
{
		//============================
		public class InputRangeTest
		{
				public static DateTime DOB( DateTime d )
				{
						DateTime today = DateTime.Today;
						
						// The low bound is one day after the date 101 years back, so the oldest
						// accepted birth date means age 100, matching Age's upper limit.
						DateTime low = today.AddYears( -100 - 1 ).AddDays( 1 );
						DateTime high = today;
						
						if( d < low )
						{
								d = low;
						}
						
						if( d > high )
						{
								d = high;
						}
						
						return d;
				}
				
				//----------------------
				public static int Age( int d )
				{
						if( d < 0 )
						{
								d = 0;
						}
						
						if( d > 100 )
						{
								d = 100;
						}
						
						return d;
				}
		}
}
