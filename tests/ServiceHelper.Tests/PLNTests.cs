using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.K3.MFG.Contracts.PLN.PlanOrderService;
using Kingdee.K3.MFG.ServiceHelper.PLN;
using Xunit;

namespace ServiceHelper.Tests
{
    /// <summary>
    /// Planning: a plan-order helper, and the MRP warm-up that makes two calls on one service.
    /// </summary>
    public class PLNTests
    {
        private readonly Context ctx = new Context();

        public PLNTests()
        {
            // xUnit builds a new instance for every test, so each test starts from this reset of
            // the shared server.
            StandInServer.Reset();
        }

        private class PlanOrders
        {
            // the material of srcMtrlId as it is numbered in organisation destOrgId
            public long GetMtrl(Context ctx, long destOrgId, long srcMtrlId)
            {
                // With destOrgId 3 and srcMtrlId 42 this gives 3 * 1000 + 42 = 3042, the value the
                // test expects.
                return destOrgId * 1000 + srcMtrlId;
            }
        }

        [Fact]
        public void PlanOrderMaterialComesFromThePlanOrderService()
        {
            StandInServer.Register(typeof(IPlanOrderService), c => new PlanOrders());

            Assert.Equal(3042, PlanOrderServiceHelper.GetMtrl(ctx, 3, 42));
            // The helper opens the service once, makes one call, then closes it.
            Assert.Equal(new[] { "open IPlanOrderService", "IPlanOrderService.GetMtrl", "close IPlanOrderService" }, StandInServer.Journal);
        }

        [Fact]
        public void MrpWarmUpMakesBothCallsOnOneServiceAndClosesItOnce()
        {
            MrpComputeServiceHelper.AccelerateMrpCompute(ctx);

            Assert.Equal(new[] { "open IMrpWarmBodyService", "IMrpWarmBodyService.AccelerateMetadata", "IMrpWarmBodyService.AccelerateModelData", "close IMrpWarmBodyService" },
                StandInServer.Journal);
        }
    }
}
