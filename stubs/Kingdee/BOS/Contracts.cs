// Stand-in for the platform's contracts and service factory, and beside them StandInServer, the stand-in for the application server.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Kingdee.BOS;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.MFG.Contracts.Common;

namespace Kingdee.BOS.Contracts
{
    /// <summary>
    /// The service object StandInServer hands out for a contract.
    /// </summary>
    public class ContractProxy : DispatchProxy
    {
        internal Type Contract;
        internal object Target;

        protected override object Invoke(MethodInfo method, object[] args)
        {
            StandInServer.Called(Contract, method);
            if (Contract == typeof(ILicenseVerifierService))
            {
                throw new UnauthorizedAccessException("Licence check " + method.Name + " refused: no licence is granted here.");
            }
            MethodInfo answer = Target == null ? null : Find(Target.GetType(), method);
            object result = null;
            if (answer == null)
            {
                result = method.ReturnType == typeof(void) || !method.ReturnType.IsValueType ? null : Activator.CreateInstance(method.ReturnType);
            }
            else
            {
                try
                {
                    result = answer.Invoke(Target, args);
                }
                catch (TargetInvocationException ex)
                {
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
            // An out or ref value that nobody set keeps the default of its type.
            foreach (ParameterInfo parameter in method.GetParameters())
            {
                Type type = parameter.ParameterType.GetElementType();
                if (parameter.ParameterType.IsByRef && type.IsValueType && args[parameter.Position] == null)
                {
                    args[parameter.Position] = Activator.CreateInstance(type);
                }
            }
            return result;
        }

        private static MethodInfo Find(Type type, MethodInfo method)
        {
            MethodInfo definition = method.IsGenericMethod ? method.GetGenericMethodDefinition() : method;
            if (method.DeclaringType.IsAssignableFrom(type))
            {
                InterfaceMapping map = type.GetInterfaceMap(method.DeclaringType);
                int index = Array.IndexOf(map.InterfaceMethods, definition);
                MethodInfo found = map.TargetMethods[index];
                return method.IsGenericMethod ? found.MakeGenericMethod(method.GetGenericArguments()) : found;
            }
            foreach (MethodInfo candidate in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                if (candidate.Name != method.Name || candidate.GetGenericArguments().Length != method.GetGenericArguments().Length)
                {
                    continue;
                }
                MethodInfo closed = candidate.IsGenericMethod ? candidate.MakeGenericMethod(method.GetGenericArguments()) : candidate;
                ParameterInfo[] wanted = method.GetParameters();
                ParameterInfo[] given = closed.GetParameters();
                if (wanted.Length == given.Length && Array.TrueForAll(wanted, p => p.ParameterType == given[p.Position].ParameterType))
                {
                    return closed;
                }
            }
            return null;
        }
    }

    public interface IViewService
    {
        DynamicObject[] LoadWithCache(Context ctx, object[] pkArray, DynamicObjectType dt, bool loadReferenceData, OperateOption option);
    }

    /// <summary>
    /// The platform's service factory: it gets contract services from the application server
    /// (here its stand-in, StandInServer) and takes them back.
    /// </summary>
    public static class ServiceFactory
    {
        public static T GetService<T>(Context ctx)
        {
            return StandInServer.Open<T>(ctx);
        }

        /// <summary>
        /// Records the close and disposes a service that is IDisposable.
        /// </summary>
        public static void CloseService(object service)
        {
            StandInServer.Close(service);
            IDisposable disposable = service as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }

    /// <summary>
    /// Stand-in for the application server. A host (the example, a test) registers an object that
    /// answers a contract; every service handed out is a proxy for the contract that writes each
    /// call to the journal and forwards it to that object, or, with nothing registered, returns the
    /// default of the return type. The licence verifier is never registered: it refuses every check.
    /// </summary>
    public static class StandInServer
    {
        private static readonly Dictionary<Type, Func<Context, object>> registered = new Dictionary<Type, Func<Context, object>>();
        private static readonly List<string> journal = new List<string>();

        /// <summary>
        /// The lines "open IContract", "IContract.Method" and "close IContract", in the order they came.
        /// </summary>
        public static IReadOnlyList<string> Journal
        {
            get { return journal.ToArray(); }
        }

        /// <summary>
        /// Answers the contract with the object that create makes for the caller's context.
        /// </summary>
        public static void Register(Type contract, Func<Context, object> create)
        {
            if (contract == typeof(ILicenseVerifierService))
            {
                throw new InvalidOperationException("The licence verifier can't be registered: every licence check is refused here.");
            }
            registered[contract] = create;
        }

        /// <summary>
        /// Clears the registrations and the journal.
        /// </summary>
        public static void Reset()
        {
            registered.Clear();
            journal.Clear();
        }

        internal static T Open<T>(Context ctx)
        {
            journal.Add("open " + typeof(T).Name);
            Func<Context, object> create;
            object target = null;
            if (typeof(T) != typeof(ILicenseVerifierService) && registered.TryGetValue(typeof(T), out create))
            {
                target = create(ctx);
            }
            object proxy = DispatchProxy.Create(typeof(T), typeof(ContractProxy));
            ((ContractProxy)proxy).Contract = typeof(T);
            ((ContractProxy)proxy).Target = target;
            return (T)proxy;
        }

        internal static void Close(object service)
        {
            ContractProxy proxy = service as ContractProxy;
            journal.Add("close " + (proxy != null ? proxy.Contract.Name : service == null ? "null" : service.GetType().Name));
        }

        internal static void Called(Type contract, MethodInfo method)
        {
            journal.Add(contract.Name + "." + method.Name);
        }
    }
}
