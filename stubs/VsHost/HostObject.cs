// Stand-in for the objects that Visual Studio, the host of parts 065 and 001, hands to its plug-ins
// (the automation model of EnvDTE and VSLangProj, the shell's services). The IDE can't run here, so
// each such object is a proxy for the host's interface that answers only the members it is given:
// a property by its value, a method (or an indexed property) by a function of its arguments, and an
// event by keeping the handlers added to it until the host raises it. Any other member throws.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace VsHost
{
	public class HostObject : RealProxy, IRemotingTypeInfo
	{
		readonly Type[] types;
		readonly Dictionary<string, object> members;
		readonly Dictionary<string, List<Delegate>> handlers = new Dictionary<string, List<Delegate>>();

		HostObject(Type[] types, Dictionary<string, object> members) : base(types[0])
		{
			this.types = types;
			this.members = members;
		}

		/// <summary>
		/// An object of the host's interface T (and of the other interfaces named) whose members are
		/// given as name, value pairs; a value that is a Func&lt;object[], object&gt; is called with
		/// the arguments (out arguments are set in that array).
		/// </summary>
		public static T Create<T>(Dictionary<string, object> members, params Type[] otherTypes)
		{
			return (T)new HostObject(new[] { typeof(T) }.Concat(otherTypes).ToArray(), members).GetTransparentProxy();
		}

		/// <summary>
		/// Calls the handlers that the plug-in added to the event of the given object.
		/// </summary>
		public static void Raise(object target, string eventName, params object[] args)
		{
			HostObject host = (HostObject)RemotingServices.GetRealProxy(target);
			List<Delegate> list;
			if (host.handlers.TryGetValue(eventName, out list))
				foreach (Delegate handler in list.ToArray())
					handler.DynamicInvoke(args);
		}

		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage call = (IMethodCallMessage)msg;
			string name = call.MethodName;
			object[] args = call.Args;
			try
			{
				object result = null;
				if (name.StartsWith("add_") || name.StartsWith("remove_"))
				{
					string eventName = name.Substring(name.IndexOf('_') + 1);
					List<Delegate> list;
					if (!handlers.TryGetValue(eventName, out list))
						handlers[eventName] = list = new List<Delegate>();
					if (name.StartsWith("add_"))
						list.Add((Delegate)args[0]);
					else
						list.Remove((Delegate)args[0]);
				}
				else if (name == "GetHashCode")
					result = GetHashCode();
				else if (name == "Equals")
					result = args[0] != null && RemotingServices.IsTransparentProxy(args[0]) && RemotingServices.GetRealProxy(args[0]) == this;
				else if (name == "ToString")
					result = types[0].FullName;
				else
				{
					object member;
					string key = name.StartsWith("get_") ? name.Substring(4) : name;
					if (!members.TryGetValue(key, out member))
						throw new NotSupportedException("The host stand-in has no member " + types[0].Name + "." + key + ".");
					Func<object[], object> function = member as Func<object[], object>;
					result = function != null ? function(args) : member;
				}
				return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
			}
			catch (Exception e)
			{
				return new ReturnMessage(e, call);
			}
		}

		string IRemotingTypeInfo.TypeName
		{
			get { return types[0].FullName; }
			set { }
		}

		bool IRemotingTypeInfo.CanCastTo(Type fromType, object o)
		{
			return types.Any(t => fromType.IsAssignableFrom(t));
		}
	}
}
