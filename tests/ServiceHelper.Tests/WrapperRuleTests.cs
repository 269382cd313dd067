using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.K3.MFG.Contracts.Common;
using Kingdee.K3.MFG.ServiceHelper;
using Kingdee.K3.MFG.ServiceHelper.Common;
using Xunit;

namespace ServiceHelper.Tests
{
    /// <summary>
    /// The rule every wrapper rests on: each call closes every service it opened, the service's
    /// exception reaches the caller, and a service's answer is handed back as it is.
    /// </summary>
    public class WrapperRuleTests
    {
        // The methods with logic of their own, tested on their own, and why the rule doesn't fit them.
        private static readonly Dictionary<string, string> OwnLogic = new Dictionary<string, string>
        {
            { "MFGServiceHelper.GetPermtedOrgList", "builds its own organisation query" },
            { "DICommonServericeHelper.InterfaceCall", "calls the SCADA data platform over HTTP" },
            { "DICommonServericeHelper.Read2Buffer", "reads a stream, no service" },
            { "OperUnitConvertServiceHelper.getPrecisionQty", "rounds by the unit's precision, no service" },
            { "OptRptWriteBackServiceHelper.OptRptAutoCheckInspectionSheet", "swallows the service's failure" },
        };

        private class ServiceFault : Exception
        {
        }

        public WrapperRuleTests()
        {
            StandInServer.Reset();
        }

        [Fact]
        public void EveryWrapperClosesWhatItOpensPassesOnFaultsAndHandsBackTheAnswer()
        {
            List<string> faults = new List<string>();
            List<MethodInfo> helpers = Helpers().ToList();
            Assert.NotEmpty(helpers);
            foreach (MethodInfo helper in helpers)
            {
                string name = helper.DeclaringType.Name + "." + helper.Name;

                // The licence verifier can't be registered: its stand-in refuses every check.
                bool licence = helper.DeclaringType == typeof(LicenseVerifierServiceHelper);
                RegisterEveryContract((method, args) => { throw new ServiceFault(); });
                Exception thrown = Call(helper);
                if (!(thrown is ServiceFault) && !(licence && thrown is UnauthorizedAccessException))
                {
                    faults.Add(name + ": the service's exception did not reach the caller (" + (thrown == null ? "no exception" : thrown.GetType().Name + ": " + thrown.Message) + ")");
                }
                CheckClosed(name, faults);

                // Every answer from any contract is kept, since a helper may call several methods
                // and hand back any one of them.
                List<object> answers = new List<object>();
                RegisterEveryContract((method, args) =>
                {
                    object answer = Sample(method.ReturnType);
                    answers.Add(answer);
                    return answer;
                });
                object result = null;
                thrown = Call(helper, r => result = r);
                if (thrown != null && !(licence && thrown is UnauthorizedAccessException))
                {
                    faults.Add(name + ": failed on a service's answer (" + thrown.GetType().Name + ": " + thrown.Message + ")");
                }
                CheckClosed(name, faults);
                // When no answer can be the return value, as for void helpers or those returning
                // another type, the hand-back check is skipped.
                bool answerFits = answers.Any(a => a != null && helper.ReturnType.IsInstanceOfType(a));
                // A boxed value comes back as a new object, so value types compare by Equals;
                // references must be the same object.
                if (thrown == null && answerFits && !answers.Any(a => ReferenceEquals(a, result) || (a != null && a.GetType().IsValueType && a.Equals(result))))
                {
                    faults.Add(name + ": did not hand back the service's answer");
                }
            }
            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        private static IEnumerable<MethodInfo> Helpers()
        {
            // Matching the root or a child after a dot leaves out a sibling namespace that merely
            // starts with the same text.
            string root = typeof(MFGServiceHelper).Namespace;
            return typeof(MFGServiceHelper).Assembly.GetTypes()
                .Where(t => t.IsClass && t.Namespace != null && (t.Namespace == root || t.Namespace.StartsWith(root + ".")))
                .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
                .Where(m => !m.IsSpecialName && !OwnLogic.ContainsKey(m.DeclaringType.Name + "." + m.Name))
                .Select(m => m.IsGenericMethodDefinition ? m.MakeGenericMethod(m.GetGenericArguments().Select(a => typeof(object)).ToArray()) : m);
        }

        private static void RegisterEveryContract(Func<MethodInfo, object[], object> answer)
        {
            // Resetting first clears the journal and the previous round's registrations, so each
            // round's checks see only its own calls.
            StandInServer.Reset();
            foreach (Type contract in typeof(MFGServiceHelper).Assembly.GetTypes().Where(t => t.IsInterface && !t.IsGenericTypeDefinition && t != typeof(ILicenseVerifierService)))
            {
                Type theContract = contract;
                StandInServer.Register(theContract, ctx => AnyContract.For(theContract, answer));
            }
        }

        private static Exception Call(MethodInfo helper, Action<object> result = null)
        {
            object[] args = helper.GetParameters().Select(p => Blank(p.ParameterType)).ToArray();
            try
            {
                // Reflection wraps anything the helper throws in TargetInvocationException,
                // unwrapped below so the caller compares the original exception.
                object value = helper.Invoke(null, args);
                if (result != null)
                {
                    result(value);
                }
                // Null means the helper returned; an exception from Invoke itself, such as a bad
                // argument, escapes and fails the test.
                return null;
            }
            catch (TargetInvocationException ex)
            {
                return ex.InnerException;
            }
        }

        private static void CheckClosed(string name, List<string> faults)
        {
            List<string> journal = StandInServer.Journal.ToList();
            if (!journal.Any(line => line.StartsWith("open ")))
            {
                faults.Add(name + ": reached no service");
            }
            // Substring(5) drops "open ", so "open IMOService" yields IMOService; a contract
            // opened twice must be closed twice.
            foreach (string contract in journal.Where(line => line.StartsWith("open ")).Select(line => line.Substring(5)).Distinct())
            {
                if (journal.Count(line => line == "open " + contract) != journal.Count(line => line == "close " + contract))
                {
                    faults.Add(name + ": left " + contract + " open");
                }
            }
        }

        private static object Blank(Type type)
        {
            Type t = type.IsByRef ? type.GetElementType() : type;
            if (t == typeof(Context))
            {
                return new Context();
            }
            if (t.IsInterface)
            {
                return AnyContract.For(t, (method, args) => method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null);
            }
            return t.IsValueType || (!t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null) ? Activator.CreateInstance(t) : null;
        }

        // A value of the type that the test can recognise when a helper hands it back.
        private static object Sample(Type t)
        {
            if (t == typeof(void))
            {
                return null;
            }
            // A nullable answer is its underlying value; a boxed nullable with a value boxes as
            // that value, so the equality check still matches.
            if (Nullable.GetUnderlyingType(t) != null)
            {
                return Sample(Nullable.GetUnderlyingType(t));
            }
            if (t == typeof(string))
            {
                return "the service's answer";
            }
            if (t == typeof(bool))
            {
                return true;
            }
            if (t.IsEnum)
            {
                return Enum.ToObject(t, 7);
            }
            if (t.IsPrimitive || t == typeof(decimal))
            {
                // Gives 7 in the asked type, e.g. 7L for long, non-zero so it can't be mistaken
                // for a default.
                return Convert.ChangeType(7, t);
            }
            if (t == typeof(DateTime))
            {
                return new DateTime(2026, 12, 14);
            }
            if (t.IsArray)
            {
                return Array.CreateInstance(t.GetElementType(), 1);
            }
            if (t.IsInterface)
            {
                return AnyContract.For(t, (method, args) => null);
            }
            if (t.IsAbstract)
            {
                return null;
            }
            if (t.IsValueType || t.GetConstructor(Type.EmptyTypes) != null)
            {
                return Activator.CreateInstance(t);
            }
            // Makes an instance without running any constructor, so a type lacking a parameterless
            // one still gets its own reference.
            return RuntimeHelpers.GetUninitializedObject(t);
        }
    }
}
