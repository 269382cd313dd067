using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.MFG.Contracts.SFS;
using Kingdee.K3.MFG.ServiceHelper.SFS;
using Xunit;

namespace ServiceHelper.Tests
{
    /// <summary>
    /// The shop-floor system: a discrete-dispatch bar-code lookup through the factory, and the
    /// dispatch-data queries that take field keys.
    /// </summary>
    public class SFSTests
    {
        private readonly Context ctx = new Context();

        public SFSTests()
        {
            StandInServer.Reset();
        }

        private class Discrete
        {
            /// <summary>
            /// Holds the last lookup's arguments as one line of text so the test compares them in a
            /// single assertion.
            /// </summary>
            public string Asked;

            // one operation-plan row for each field asked for
            public ExtendedDataEntity[] GetOperPlanningDataByBarCode(Context ctx, string barCode, List<string> selKeys, bool isDisp, List<string> dispSelKeys)
            {
                // A bool prints as "True" or "False", so the expected text shows the helper passed
                // false for isDisp when the caller gave no flag.
                Asked = barCode + " " + string.Join(",", selKeys) + " " + isDisp;
                return selKeys.Select(key => new ExtendedDataEntity()).ToArray();
            }
        }

        [Fact]
        public void OperationPlanByBarCodeComesFromTheDiscreteService()
        {
            Discrete discrete = new Discrete();
            StandInServer.Register(typeof(ISFSDiscreteService), c => discrete);

            ExtendedDataEntity[] rows = SFSDiscreteServiceHelper.GetOperPlanningDataByBarCode(ctx, "OP-0001", new List<string> { "FSeqNumber", "FOperNumber" });

            // Two keys were asked for, so two rows come back.
            Assert.Equal(2, rows.Length);
            Assert.Equal("OP-0001 FSeqNumber,FOperNumber False", discrete.Asked);
            Assert.Equal(new[] { "open ISFSDiscreteService", "ISFSDiscreteService.GetOperPlanningDataByBarCode", "close ISFSDiscreteService" }, StandInServer.Journal);
        }

        [Fact]
        public void DispatchDataByStatusAndMouldOutByGroupPassTheCallersFieldKeys()
        {
            List<object[]> calls = AnyContract.RecordCalls(typeof(ISFSDiscreteService));
            List<string> keys = new List<string> { "FBillNo" };

            SFSDiscreteServiceHelper.GetDispatchDataByStatus(ctx, "S1", 1, keys);
            SFSDiscreteServiceHelper.GetDispatchDataByStatus(ctx, "S1", 1, true, keys);
            SFSDiscreteServiceHelper.GetDispatchDataByStatus(ctx, "S1", 1, true, true, keys);
            SFSDiscreteServiceHelper.GetDispatchDatasMouldOutByGroupId(ctx, 5, keys);

            // Last takes each recorded call's final argument, in call order; all four must equal
            // the caller's list, across three overloads and the mould query.
            Assert.Equal(new object[] { keys, keys, keys, keys }, calls.Select(args => args.Last()));
        }
    }
}
