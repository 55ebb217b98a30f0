/*
 * Uses reflection to reach the private event storage of components: a static non-public key field
 * is looked up on a given type, the component's non-public EventHandlerList is read, and the list
 * is indexed with that key to get the combined delegate for an event. CopyEventHandlers builds on
 * this lookup to subscribe each handler from a source event to a named public event on a target
 * component. DescribeEventHandlers and ListMembers produce plain-text dumps of handlers and
 * reflected members.
 */
using System;

namespace DorriZo.Forms
{
	public static class EventHandlerHelper
	{
		private static object GetEventKey(System.Type type, string prefix, string eventName)
		{
			// Returns null when no such static non-public field exists on exactly this type,
			// rather than throwing.
			System.Reflection.FieldInfo field = type.GetField(prefix + eventName, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
			if (!(field != null))
			{
				return null;
			}
			return field.GetValue(null);
		}

		/// <summary>
		/// The key field name is formed from a prefix plus the event name: one prefix for Control,
		/// another for the listed text, list and check types, where the event name is also
		/// upper-cased. The comparison is by exact type, so any other type, including subclasses of
		/// the listed ones, throws NotImplementedException.
		/// </summary>
		private static object GetEventKey(System.Type type, string eventName)
		{
			string prefix = string.Empty;
			if (type == typeof(System.Windows.Forms.Control))
			{
				prefix = StringResources.Decoder.Get(174442);
			}
			else
			{
				if (type != typeof(System.Windows.Forms.TextBoxBase) && type != typeof(System.Windows.Forms.TextBox) && type != typeof(System.Windows.Forms.ListControl) && type != typeof(System.Windows.Forms.ListBox) && type != typeof(System.Windows.Forms.ComboBox) && type != typeof(System.Windows.Forms.CheckBox))
				{
					throw new System.NotImplementedException(StringResources.Decoder.Get(174472) + type.Name + StringResources.Decoder.Get(174510));
				}
				prefix = StringResources.Decoder.Get(174456);
				eventName = eventName.ToUpperInvariant();
			}
			return EventHandlerHelper.GetEventKey(type, prefix, eventName);
		}

		private static System.ComponentModel.EventHandlerList GetEventHandlerList(System.ComponentModel.Component component)
		{
			// Reads a non-public instance field declared on Component, named by a resource string,
			// and returns it as an EventHandlerList, or null if the value is not one.
			return typeof(System.ComponentModel.Component).GetField(StringResources.Decoder.Get(174546), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(component) as System.ComponentModel.EventHandlerList;
		}

		public static object GetEventHandler(System.ComponentModel.Component component, System.Type type, string eventName)
		{
			object result = null;
			System.ComponentModel.EventHandlerList eventHandlerList = EventHandlerHelper.GetEventHandlerList(component);
			object obj = EventHandlerHelper.GetEventKey(type, eventName);
			// A missing list or missing key yields null, meaning no handler is found.
			if (eventHandlerList != null && obj != null)
			{
				result = eventHandlerList[obj];
			}
			return result;
		}

		public static void CopyEventHandlers(System.ComponentModel.Component source, System.ComponentModel.Component target, System.Type type, string sourceEventName, string targetEventName)
		{
			object obj = EventHandlerHelper.GetEventHandler(source, type, sourceEventName);
			if (obj != null)
			{
				// Delegate types are compared exactly, so only these four handler types are copied
				// and any other type is silently ignored. Each invocation-list entry is added
				// separately to the target, and the source stays subscribed; calling this twice
				// subscribes every handler twice.
				if (obj.GetType() == typeof(System.EventHandler))
				{
					System.Delegate[] invocationList = ((System.EventHandler)obj).GetInvocationList();
					for (int i = 0; i < invocationList.Length; i++)
					{
						System.EventHandler value = (System.EventHandler)invocationList[i];
						type.GetEvent(targetEventName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public).AddEventHandler(target, value);
					}
					return;
				}
				if (obj.GetType() == typeof(System.Windows.Forms.KeyEventHandler))
				{
					System.Delegate[] invocationList2 = ((System.Windows.Forms.KeyEventHandler)obj).GetInvocationList();
					for (int j = 0; j < invocationList2.Length; j++)
					{
						System.Windows.Forms.KeyEventHandler value2 = (System.Windows.Forms.KeyEventHandler)invocationList2[j];
						type.GetEvent(targetEventName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public).AddEventHandler(target, value2);
					}
					return;
				}
				if (obj.GetType() == typeof(System.Windows.Forms.KeyPressEventHandler))
				{
					System.Delegate[] invocationList3 = ((System.Windows.Forms.KeyPressEventHandler)obj).GetInvocationList();
					for (int k = 0; k < invocationList3.Length; k++)
					{
						System.Windows.Forms.KeyPressEventHandler value3 = (System.Windows.Forms.KeyPressEventHandler)invocationList3[k];
						type.GetEvent(targetEventName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public).AddEventHandler(target, value3);
					}
					return;
				}
				if (obj.GetType() == typeof(System.ComponentModel.CancelEventHandler))
				{
					System.Delegate[] invocationList4 = ((System.ComponentModel.CancelEventHandler)obj).GetInvocationList();
					for (int l = 0; l < invocationList4.Length; l++)
					{
						System.ComponentModel.CancelEventHandler value4 = (System.ComponentModel.CancelEventHandler)invocationList4[l];
						type.GetEvent(targetEventName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public).AddEventHandler(target, value4);
					}
				}
			}
		}

		public static string DescribeEventHandlers(System.ComponentModel.Component component, System.Type type, string eventName)
		{
			// The header is the control's Name, or a resource string for non-control components,
			// followed by a resource separator and a newline.
			string str = ((component is System.Windows.Forms.Control) ? (component as System.Windows.Forms.Control).Name : (StringResources.Decoder.Get(174562))) + StringResources.Decoder.Get(20588) + System.Environment.NewLine;
			// Only handlers of exactly EventHandler type are listed; for other delegate types the
			// cast yields null and only the header is returned.
			System.EventHandler eventHandler = EventHandlerHelper.GetEventHandler(component, type, eventName) as System.EventHandler;
			if (eventHandler != null)
			{
				System.Delegate[] invocationList = eventHandler.GetInvocationList();
				for (int i = 0; i < invocationList.Length; i++)
				{
					System.Delegate handler = invocationList[i];
					str = str + StringResources.Decoder.Get(174594) + handler.Method.Name + System.Environment.NewLine;
				}
			}
			return str;
		}

		/// <summary>
		/// Recurses through BaseType until it is null, so the members of each base type follow
		/// those of the derived type. Depending on bindingFlags, inherited members can appear more
		/// than once. Both columns are padded to 30 characters but never truncated.
		/// </summary>
		public static string ListMembers(System.Type type, System.Reflection.BindingFlags bindingFlags)
		{
			string text = string.Empty;
			if (type != null)
			{
				foreach (System.Reflection.MemberInfo memberInfo in type.GetMembers(bindingFlags))
				{
					string text2 = memberInfo.GetType().Name.PadRight(30);
					string text3 = type.Name;
					char delimiter = System.Type.Delimiter;
					string str = text2 + (text3 + delimiter.ToString() + memberInfo.Name).PadRight(30) + System.Environment.NewLine;
					text += str;
				}
				text += EventHandlerHelper.ListMembers(type.BaseType, bindingFlags);
			}
			return text;
		}
	}
}
