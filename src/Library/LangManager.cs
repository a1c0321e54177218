using System;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Library
{
		//=======================
		public class LangManager
		{
				/// <summary>
				/// A new document with one empty root element.
				/// </summary>
				public static XmlDocument NewDocument
				{
						get
						{
								XmlDocument lang_page = new XmlDocument();
								lang_page.AppendChild( lang_page.CreateElement( "Language" ) );

								return lang_page;
						}
				}

				/// <summary>
				/// Appends to parent an element named as the form, holding the text of each control
				/// of the form that has an ID and shows text, under the control's ID.
				/// </summary>
				public static XmlElement PushWebUI( XmlElement parent, HtmlForm form )
				{
						XmlElement WebUI = parent.OwnerDocument.CreateElement( form.ID );
						WalkWebUI( WebUI, form.Controls, true );
						parent.AppendChild( WebUI );

						return WebUI;
				}

				//----------------------------------------------------------------------------------
				public static void PushStrTable( XmlElement parent, LangStrTable table, string name )
				{
						XmlElement element = parent.OwnerDocument.CreateElement( name );
						foreach( DictionaryEntry entry in table.Strings )
						{
								XmlElement item = parent.OwnerDocument.CreateElement( (string)entry.Key );
								item.InnerText = (string)entry.Value;
								element.AppendChild( item );
						}
						parent.AppendChild( element );
				}

				/// <summary>
				/// Sets the text of the form's controls from parent's element named as the form, and
				/// returns that element.
				/// </summary>
				public static XmlElement PullWebUI( XmlElement parent, HtmlForm form )
				{
						XmlElement WebUI = parent[form.ID];
						WalkWebUI( WebUI, form.Controls, false );

						return WebUI;
				}

				//----------------------------------------------------------------------------------
				public static void PullStrTable( XmlElement parent, LangStrTable table, string name )
				{
						foreach( XmlNode item in parent[name].ChildNodes )
						{
								if( item is XmlElement )
								{
										table[item.Name] = item.InnerText;
								}
						}
				}

				/// <summary>
				/// Through the whole control tree, writes (push) or reads the Text of each Label,
				/// Button, LinkButton, HyperLink and CheckBox that has an ID.
				/// </summary>
				private static void WalkWebUI( XmlElement WebUI, ControlCollection Controls, bool push )
				{
						foreach( Control control in Controls )
						{
								if( control.ID != null && ( control is Label || control is Button || control is LinkButton || control is HyperLink || control is CheckBox ) )
								{
										PropertyInfo text = control.GetType().GetProperty( "Text" );
										if( push )
										{
												XmlElement item = WebUI.OwnerDocument.CreateElement( control.ID );
												item.InnerText = (string)text.GetValue( control, null );
												WebUI.AppendChild( item );
										}
										else if( WebUI[control.ID] != null )
										{
												text.SetValue( control, WebUI[control.ID].InnerText, null );
										}
								}

								WalkWebUI( WebUI, control.Controls, push );
						}
				}
		}
}
