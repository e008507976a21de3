using System;
using System.Collections.Generic;
using System.Reflection;

namespace Infragistics.Win
{
	/// <summary>
	/// An event's handler list that holds each handler's target weakly, so that a subscriber of a
	/// long-lived (static) event can still be collected. A handler whose target is gone is dropped.
	/// </summary>
	public class WeakReferenceMulticastDelegate<TEventArgs> where TEventArgs : EventArgs
	{
		private readonly Type delegateType;
		private readonly List<Entry> entries = new List<Entry>();

		private class Entry
		{
			public WeakReference Target;
			public MethodInfo Method;
		}

		/// <summary>Creates a list for handlers of <paramref name="delegateType"/>.</summary>
		public WeakReferenceMulticastDelegate(Type delegateType)
		{
			this.delegateType = delegateType;
		}

		/// <summary>Adds the handler (each invocation target of a multicast one).</summary>
		public void Add(Delegate handler)
		{
			if (handler == null)
				return;
			lock (this.entries)
			{
				foreach (Delegate single in handler.GetInvocationList())
					this.entries.Add(new Entry { Target = single.Target == null ? null : new WeakReference(single.Target), Method = single.Method });
			}
		}

		/// <summary>Removes the handler.</summary>
		public void Remove(Delegate handler)
		{
			if (handler == null)
				return;
			lock (this.entries)
			{
				foreach (Delegate single in handler.GetInvocationList())
				{
					int index = this.entries.FindIndex(e => e.Method == single.Method
						&& (e.Target == null ? single.Target == null : ReferenceEquals(e.Target.Target, single.Target)));
					if (index >= 0)
						this.entries.RemoveAt(index);
				}
			}
		}

		/// <summary>Calls every live handler with <paramref name="sender"/> and <paramref name="e"/>.</summary>
		public void Invoke(object sender, TEventArgs e)
		{
			List<KeyValuePair<object, MethodInfo>> live = new List<KeyValuePair<object, MethodInfo>>();
			lock (this.entries)
			{
				for (int i = this.entries.Count - 1; i >= 0; i--)
				{
					Entry entry = this.entries[i];
					object target = entry.Target == null ? null : entry.Target.Target;
					if (entry.Target != null && target == null)
						this.entries.RemoveAt(i);
					else
						live.Insert(0, new KeyValuePair<object, MethodInfo>(target, entry.Method));
				}
			}
			foreach (KeyValuePair<object, MethodInfo> handler in live)
				Delegate.CreateDelegate(this.delegateType, handler.Key, handler.Value).DynamicInvoke(sender, e);
		}
	}
}
