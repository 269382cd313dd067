using System;
using System.Reflection;
using Xunit;

// The stand-in server is one static journal and registry: tests take turns with it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ServiceHelper.Tests
{
    /// <summary>
    /// An object that answers any contract: each call goes to Answer with the method and its arguments.
    /// </summary>
    public class AnyContract : DispatchProxy
    {
        public Func<MethodInfo, object[], object> Answer;

        public static object For(Type contract, Func<MethodInfo, object[], object> answer)
        {
            object proxy = DispatchProxy.Create(contract, typeof(AnyContract));
            ((AnyContract)proxy).Answer = answer;
            return proxy;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            object result = Answer(method, args);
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
    }
}
