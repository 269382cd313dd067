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
    /// The shop-floor system: a discrete-dispatch bar-code lookup through the factory.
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
            public string Asked;

            // one operation-plan row for each field asked for
            public ExtendedDataEntity[] GetOperPlanningDataByBarCode(Context ctx, string barCode, List<string> selKeys, bool isDisp, List<string> dispSelKeys)
            {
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

            Assert.Equal(2, rows.Length);
            Assert.Equal("OP-0001 FSeqNumber,FOperNumber False", discrete.Asked);
            Assert.Equal(new[] { "open ISFSDiscreteService", "ISFSDiscreteService.GetOperPlanningDataByBarCode", "close ISFSDiscreteService" }, StandInServer.Journal);
        }
    }
}
