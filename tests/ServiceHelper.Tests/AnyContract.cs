using System;
using System.Collections.Generic;
using System.Reflection;
using Kingdee.BOS.Contracts;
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

        /// <summary>
        /// Registers an answer for the contract with the stand-in server that keeps the arguments
        /// of each call, in order, and answers null.
        /// </summary>
        public static List<object[]> RecordCalls(Type contract)
        {
            List<object[]> calls = new List<object[]>();
            StandInServer.Register(contract, ctx => For(contract, (method, args) => { calls.Add(args); return null; }));
            return calls;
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
