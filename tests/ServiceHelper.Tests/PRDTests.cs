using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.MFG.ServiceHelper.PRD;
using Xunit;

namespace ServiceHelper.Tests
{
    /// <summary>
    /// Production: a production-order helper, the input-BOM query, and the month-end transfers out and in.
    /// </summary>
    public class PRDTests
    {
        private readonly Context ctx = new Context();

        /// <summary>
        /// xUnit builds a new instance for each test, so resetting here clears registrations and
        /// journal entries left behind by the previous test.
        /// </summary>
        public PRDTests()
        {
            StandInServer.Reset();
        }

        private class Orders
        {
            public List<string> GetMoBillNOByMoId(Context ctx, List<long> moIds)
            {
                // The "000" format pads to three digits, so ids 7 and 12 become MO007 and MO012.
                return moIds.Select(id => "MO" + id.ToString("000")).ToList();
            }
        }

        [Fact]
        public void ProductionOrderNumbersComeFromTheOrderService()
        {
            StandInServer.Register(typeof(IMOService), c => new Orders());

            Assert.Equal(new[] { "MO007", "MO012" }, MOServiceHelper.GetMoBillNOByMoId(ctx, new List<long> { 7, 12 }));
            Assert.Equal(new[] { "open IMOService", "IMOService.GetMoBillNOByMoId", "close IMOService" }, StandInServer.Journal);
        }

        [Fact]
        public void InputBomQueryPassesTheCallersRamFlag()
        {
            List<object[]> calls = AnyContract.RecordCalls(typeof(IPPBOMService));

            PPBOMServiceHelper.PPBOMIsInputBom(ctx, new List<long> { 3 }, true);

            // Single also requires exactly one recorded call; index 2 is the third argument as
            // passed, after the context and the id list.
            Assert.Equal(true, calls.Single()[2]);
        }

        [Fact]
        public void MonthEndTransfersOutAndInEachReachTheirOwnServiceMethod()
        {
            PRDMonEndTransferServiceHelper.PrdTransOutBills(ctx, new BuildPrdMonEndOption(), "T1");
            PRDMonEndTransferServiceHelper.PrdTransInBills(ctx, new BuildPrdMonEndOption(), "T1");

            // Open and close entries begin with "open " or "close ", so the filter keeps only the
            // two method entries, in call order.
            Assert.Equal(new[] { "IPRDMonEndTransferService.PrdTransOutBills", "IPRDMonEndTransferService.PrdTransInBills" },
                StandInServer.Journal.Where(line => line.StartsWith("IPRD")));
        }
    }
}
