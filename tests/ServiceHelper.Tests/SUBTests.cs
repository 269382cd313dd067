using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;
using Kingdee.K3.MFG.ServiceHelper.SUB;
using Xunit;

namespace ServiceHelper.Tests
{
    /// <summary>
    /// Subcontracting: a subcontract-requisition helper through the factory, and the input-BOM query.
    /// </summary>
    public class SUBTests
    {
        private readonly Context ctx = new Context();

        public SUBTests()
        {
            StandInServer.Reset();
        }

        private class Requisitions
        {
            // two entries for each requisition: id * 10 + 1 and id * 10 + 2
            public List<long> GetSubEntryIdsBySubIds(Context ctx, List<long> lMoIds)
            {
                // SelectMany keeps requisition order and then entry order, which the ordered
                // expectation 71, 72, 91, 92 depends on.
                return lMoIds.SelectMany(id => new[] { id * 10 + 1, id * 10 + 2 }).ToList();
            }
        }

        [Fact]
        public void RequisitionEntriesComeFromTheRequisitionService()
        {
            StandInServer.Register(typeof(ISubReqOrderService), c => new Requisitions());

            Assert.Equal(new long[] { 71, 72, 91, 92 }, SubReqServiceHelper.GetSubEntryIdsBySubIds(ctx, new List<long> { 7, 9 }));
            Assert.Equal(new[] { "open ISubReqOrderService", "ISubReqOrderService.GetSubEntryIdsBySubIds", "close ISubReqOrderService" }, StandInServer.Journal);
        }

        [Fact]
        public void InputBomQueryPassesTheCallersRamFlag()
        {
            List<object[]> calls = AnyContract.RecordCalls(typeof(ISUBPPBOMService));

            SUBPPBOMServiceHelper.PPBOMIsInputBom(ctx, new List<long> { 3 }, true);

            // Single also requires exactly one service call; index 2 is the third argument, after
            // the context and the id list.
            Assert.Equal(true, calls.Single()[2]);
        }
    }
}
