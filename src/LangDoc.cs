/*
 * Writes and reads per-form language XML. Save rebuilds the form's English file in r_path, named
 * by the form ID plus "_en-us.XML", and replaces that form's element with fresh data from
 * LangManager and the string table. Load fetches the file for any other key through ResLoad and
 * applies it to the form and the table.
 */
using System.IO;
using System.Xml;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Library;

namespace WebPage
{
		//==========================
		public class LangDoc
		{
				public static void Save( HtmlForm form, LangStrTable table, string r_path )
				{
						string fspec = r_path + form.ID + "_en-us.XML";
						
						XmlDocument lang_page = LangManager.NewDocument;
						
						if( File.Exists( fspec ) )
						{
								try
								{
										// An unreadable or malformed existing file is ignored, and
										// the new document is then written over it.
										lang_page.LoadXml( TextFile.Read( fspec ) );
								}
								catch
								{
								}
						}

						// Removing this form's old element first keeps a single entry per form ID
						// in the file.
						XmlElement WebUI = lang_page.DocumentElement[form.ID];
						if( WebUI != null )
						{
								lang_page.DocumentElement.RemoveChild( WebUI );
						}
						
						WebUI = LangManager.PushWebUI( lang_page.DocumentElement, form );
						LangManager.PushStrTable( WebUI, table, "LangTable" );

						TextFile.Write( fspec, MyXMLText.Expand( lang_page.OuterXml ) );
				}
				
				public static void Load( HtmlForm form, LangStrTable table, string r_name, string key )
				{
						// For en-us, ignoring case, Load does nothing. That is the language Save
						// writes.
						if( string.Compare( key, "en-us", true ) == 0 )
						{
								return;
						}
						
						ResLoad res = new ResLoad();
						
						try
						{
								// Any exception from loading or applying the file is swallowed.
								XmlDocument lang_page = res.LoadXML( r_name + "|" + form.ID + "_" + key + ".XML" );
								XmlElement WebUI = LangManager.PullWebUI( lang_page.DocumentElement, form );
								LangManager.PullStrTable( WebUI, table, "LangTable" );
						}
						catch
						{
						}
				}
		}
}
