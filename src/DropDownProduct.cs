/*
 * Fills a drop-down with one item per record name from ProdProfile.ListRecord. The named field
 * (Name by default), with "[SM]" removed, is the text, and the Index field is the value.
 */
using System;
using System.Web.UI.WebControls;

using Library;

namespace WebPage
{
		//===============================
		public class DropDownProduct
		{
				public static void Fill( DropDownList d, ProdProfile profile )
				{
						Fill( d, profile, "Name" );
				}
				
				//---------------------------------------------------------------
				public static void Fill( DropDownList d, ProdProfile profile, string n )
				{
						d.Items.Clear();
						
						string root = profile.Root;
						// Root is cleared before listing, then set to each listed name while that
						// record's fields are read. The caller's Root is put back at the end.
						profile.Root = String.Empty;
						string[] list = profile.ListRecord( String.Empty );
						int amt = list.Length;
						for( int i = 0; i < amt; i++ )
						{
								profile.Root = list[i];
								d.Items.Add( new ListItem( profile.GetString( n ).Replace( "[SM]", String.Empty ), profile.GetString( "Index" ) ) );
						}
						profile.Root = root;
				}
		}
}
