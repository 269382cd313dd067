/*
 * Tests engineering helpers against objects registered with StandInServer. One BOM query is
 * checked end to end with its journal, and the single-material default-BOM overloads are checked
 * by the batch each one sends. Two query helpers are checked for passing a service exception
 * through while still closing the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.BomTree;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.MFG.Contracts.ENG;
using Kingdee.K3.MFG.ServiceHelper.ENG;
using Xunit;

namespace ServiceHelper.Tests
{
    /// <summary>
    /// Engineering: a BOM query, the single-material default-BOM overloads and the two BOM-query
    /// helpers that rethrow.
    /// </summary>
    public class ENGTests
    {
        private readonly Context ctx = new Context();

        public ENGTests()
        {
            StandInServer.Reset();
        }

        /// <summary>
        /// Answers two rows per BOM number, so BOM001 gives BOM001-1 and BOM001-2.
        /// </summary>
        private class BomEntries
        {
            public List<DynamicObject> GetBOMEntityDatas(Context ctx, string bom_Number)
            {
                return Enumerable.Range(1, 2).Select(seq =>
                {
                    DynamicObject row = new DynamicObject();
                    row["Number"] = bom_Number + "-" + seq;
                    return row;
                }).ToList();
            }
        }

        [Fact]
        public void BomEntriesComeFromTheBomQueryService()
        {
            StandInServer.Register(typeof(IBomQueryService), c => new BomEntries());

            List<DynamicObject> rows = BomQueryServiceHelper.GetBOMEntityDatas(ctx, "BOM001");

            Assert.Equal(new object[] { "BOM001-1", "BOM001-2" }, rows.Select(r => r["Number"]));
            Assert.Equal(new[] { "open IBomQueryService", "IBomQueryService.GetBOMEntityDatas", "close IBomQueryService" }, StandInServer.Journal);
        }

        [Fact]
        public void SingleMaterialDefaultBomOverloadsSendAOneEntryBatch()
        {
            // Records the arguments of each IBOMService call in order, so calls[0] to calls[3]
            // line up with the four helper calls below.
            List<object[]> calls = AnyContract.RecordCalls(typeof(IBOMService));

            BOMServiceHelper.GetDefCfgBoms(ctx, 100, 1);
            BOMServiceHelper.GetDefCfgBoms(ctx, 100, 1, 5);
#pragma warning disable CS0618 // the obsolete form still has callers
            BOMServiceHelper.GetDefCfgBomsId(ctx, 200, 2);
#pragma warning restore CS0618
            BOMServiceHelper.GetDefCfgBomsId(ctx, 200, 2, 6);

            // Argument 1, after the context, is the batch. The two-number overloads send a
            // one-entry dictionary of the two numbers, and the three-number overloads send a
            // one-element array of tuples.
            Assert.Equal(new Dictionary<long, long> { { 100, 1 } }, calls[0][1]);
            Assert.Equal(new[] { Tuple.Create(100L, 1L, 5L) }, calls[1][1]);
            Assert.Equal(new Dictionary<long, long> { { 200, 2 } }, calls[2][1]);
            Assert.Equal(new[] { Tuple.Create(200L, 2L, 6L) }, calls[3][1]);
            // Only IBOMService lines are compared, because the open and close lines of each call
            // sit between them.
            Assert.Equal(new[] { "IBOMService.GetDefCfgBoms", "IBOMService.GetDefCfgBoms", "IBOMService.GetDefCfgBomsId", "IBOMService.GetDefCfgBomsId" },
                StandInServer.Journal.Where(line => line.StartsWith("IBOMService.")));
        }

        private class FailingBomQuery
        {
            /// <summary>
            /// Both methods throw this one instance, so Assert.Same proves the helpers rethrow the
            /// same object and not a new or wrapping exception.
            /// </summary>
            public readonly InvalidOperationException Fault = new InvalidOperationException("BOM expansion failed");

            public BomTreeMode GetBomTreeDataSoure(Context ctx, SqlBomExpandOption option, List<DynamicObject> lstBomSource)
            {
                throw Fault;
            }

            public DynamicObject[] GetBomExpandData(Context ctx, SqlBomExpandOption option, List<DynamicObject> lstBomSource)
            {
                throw Fault;
            }
        }

        [Fact]
        public void BomTreeAndExpansionRethrowTheServiceFaultAndStillClose()
        {
            FailingBomQuery query = new FailingBomQuery();
            StandInServer.Register(typeof(IBomQueryService), c => query);

            Assert.Same(query.Fault, Assert.Throws<InvalidOperationException>(() => BomQueryServiceHelper.GetBomTreeDataSoure(ctx, new SqlBomExpandOption(), null)));
#pragma warning disable CS0618 // the obsolete form still has callers
            Assert.Same(query.Fault, Assert.Throws<InvalidOperationException>(() => BomQueryServiceHelper.GetBomExpandData(ctx, new SqlBomExpandOption(), null)));
#pragma warning restore CS0618
            // There is one close line per failing call, which shows the service is closed even
            // when the call throws.
            Assert.Equal(2, StandInServer.Journal.Count(line => line == "close IBomQueryService"));
        }
    }
}
