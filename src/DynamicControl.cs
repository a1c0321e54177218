/*
 * Maps event-target prefixes to page method names in view state and calls the matching method by
 * reflection on postback. Register stores each pairing under KeyPrefix plus the prefix. PostBack
 * collects every such entry and removes them all from view state. Then, for each prefix that the
 * event target starts with, it invokes the named non-public instance method on the page, passing
 * the rest of the target as a string. A registration therefore lasts for one postback and must be
 * made again to stay active.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Reflection;

namespace WebPage
{
		//============================
		public class DynamicControl
		{
				public static string KeyPrefix = "Dynamic_";
				
				//-----------------------------------------
				private class dynamic_item
				{
						public string the_prefix;
						public string the_method;
						
						public dynamic_item( string the_prefix, string the_method )
						{
								this.the_prefix = the_prefix;
								this.the_method = the_method;
						}
				}
				
				//--------------------------------------------------------------
				public static void Register( StateBag view_state, string the_prefix, string the_method )
				{
						view_state[KeyPrefix + the_prefix] = the_method;
				}
				
				//------------------------------------------------------------------------------------
				public static void PostBack( StateBag view_state, string event_target, Control the_page )
				{
						// Entries are collected first so that nothing is removed from view state
						// while its Keys are being enumerated.
						ArrayList registered = new ArrayList();
						foreach( string key in view_state.Keys )
						{
								if( key.StartsWith( KeyPrefix ) )
								{
										string the_prefix = key.Substring( KeyPrefix.Length );
										string the_method = (string)view_state[key];
										
										registered.Add( new dynamic_item( the_prefix, the_method ) );
								}
						}

						foreach( dynamic_item item in registered )
						{
								view_state.Remove( KeyPrefix + item.the_prefix );
						}
						
						foreach( dynamic_item item in registered )
						{
								// With prefix "grid_", target "grid_Row3" calls the method with
								// "Row3". If several registered prefixes match, several methods
								// are called.
								if( event_target.StartsWith( item.the_prefix ) )
								{
										string the_control = event_target.Substring( item.the_prefix.Length );
										
										Type t = the_page.GetType();
										// The lookup covers only non-public instance methods of
										// the page's runtime type, and an unmatched method name is
										// skipped without error.
										MethodInfo mi = t.GetMethod( item.the_method, BindingFlags.Instance | BindingFlags.NonPublic );
										if( mi != null )
										{
												object[] parms = new Object[1];
												parms[0] = the_control;
												
												try
												{
														mi.Invoke( the_page, parms );
												}
												catch( Exception e )
												{
														throw( new Exception( "Error in DynamicControl.PostBack method \""
														+ item.the_method + "\", control \"" + the_control + "\" {"
														+ e.GetBaseException().Message + "}" ) );
												}
										}
								}
						}
				}
		}
}
