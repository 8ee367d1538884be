// Hands this program's objects to the add-in as Excel's interop interfaces. The add-in declares those
// interfaces as embedded interop types ([TypeIdentifier]), which no other assembly can name, so each host
// class says which of them it stands for ([Interop]) and every call is passed on to it by member name.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace ExcelHost
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class InteropAttribute : Attribute
    {
        public InteropAttribute(string interfaceName) { InterfaceName = interfaceName; }
        public string InterfaceName { get; private set; }
    }

    public class InteropProxy : RealProxy, IRemotingTypeInfo
    {
        private static readonly Assembly AddIn = typeof(Analytics_Excel_Add_In.ThisAddIn).Assembly;
        private readonly object _target;

        private InteropProxy(object target, Type type) : base(type)
        {
            _target = target;
            TypeName = type.FullName;
        }

        /// <summary>The object as the first interface its class stands for; other values as they are.</summary>
        public static object Wrap(object target)
        {
            InteropAttribute first = target == null ? null : Interfaces(target.GetType()).FirstOrDefault();
            return first == null ? target : new InteropProxy(target, AddIn.GetType(first.InterfaceName, true)).GetTransparentProxy();
        }

        /// <summary>The host object behind a proxy; other values as they are.</summary>
        public static object Unwrap(object value)
        {
            var proxy = value != null && RemotingServices.IsTransparentProxy(value) ? RemotingServices.GetRealProxy(value) as InteropProxy : null;
            return proxy == null ? value : proxy._target;
        }

        private static InteropAttribute[] Interfaces(Type type)
        {
            return (InteropAttribute[])type.GetCustomAttributes(typeof(InteropAttribute), false);
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            return fromType == typeof(object) || Interfaces(_target.GetType()).Any(i => i.InterfaceName == fromType.FullName)
                || (fromType.IsInterface && fromType.IsAssignableFrom(_target.GetType()));
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            // Omitted optional arguments (Type.Missing) arrive as null: reflection refuses Missing for
            // parameters without a default value.
            object[] args = call.Args.Select(a => a is Missing ? null : Unwrap(a)).ToArray();
            MethodInfo method = _target.GetType().GetMethods()
                .FirstOrDefault(m => m.Name == call.MethodName && m.GetParameters().Length == args.Length);
            if (method == null)
                return new ReturnMessage(new MissingMethodException(_target.GetType().Name, call.MethodName), call);
            try
            {
                return new ReturnMessage(Wrap(method.Invoke(_target, args)), null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException ex)
            {
                return new ReturnMessage(ex.InnerException, call);
            }
        }
    }
}
