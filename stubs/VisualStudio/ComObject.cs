// Part of the Visual Studio stand-in: lets a plain object of the stand-in answer an EnvDTE or
// CommandBars interface by calling its same-named method (get_X, set_X, add_X, get_Item, ...).
using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace VisualStudio
{
    public class ComObject : RealProxy, IRemotingTypeInfo
    {
        private object _target;

        private ComObject(object target, Type type)
            : base(type.IsInterface ? type : typeof(MarshalByRefObject))
        {
            _target = target;
        }

        public static object wrap(object target, Type type)
        {
            if (target == null || target.GetType().Assembly != typeof(ComObject).Assembly)
                return target;
            return new ComObject(target, type).GetTransparentProxy();
        }

        public static object unwrap(object value)
        {
            ComObject proxy = (value != null && RemotingServices.IsTransparentProxy(value)) ? RemotingServices.GetRealProxy(value) as ComObject : null;
            return proxy == null ? value : proxy._target;
        }

        public String TypeName { get; set; }

        // Casts are answered as Visual Studio's objects do: one object serves several interfaces.
        public bool CanCastTo(Type type, object o)
        {
            return true;
        }

        public override IMessage Invoke(IMessage message)
        {
            IMethodCallMessage call = (IMethodCallMessage)message;
            MethodInfo method = (MethodInfo)call.MethodBase;
            object[] args = call.Args;
            for (int i = 0; i < args.Length; i++)
                args[i] = unwrap(args[i]);

            // A member the target class lacks throws NotImplementedException here; Visual Studio's
            // own objects implement the whole interface.
            MethodInfo target = _target.GetType().GetMethod(method.Name);
            if (target == null)
                return new ReturnMessage(new NotImplementedException(_target.GetType().Name + "." + method.Name), call);
            try
            {
                object result = target.Invoke(_target, args);
                return new ReturnMessage(wrap(result, method.ReturnType), args, args.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
        }
    }
}
