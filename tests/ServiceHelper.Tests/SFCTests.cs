using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts.SFC;
using Kingdee.K3.MFG.ServiceHelper.SFC;
using Xunit;

namespace ServiceHelper.Tests
{
    /// <summary>
    /// Shop-floor control: an operation-planning helper, the dated price-list lookup, unit-precision
    /// rounding and the report write-back that swallows its failure.
    /// </summary>
    public class SFCTests
    {
        private readonly Context ctx = new Context();

        public SFCTests()
        {
            StandInServer.Reset();
        }

        private class Planning
        {
            public Dictionary<long, int> GetDetailDispByIds(Context ctx, List<long> detailIds)
            {
                // The count is the id's last digit, so 21 gives 1 and 33 gives 3.
                return detailIds.ToDictionary(id => id, id => (int)(id % 10));
            }
        }

        [Fact]
        public void DispatchCountsComeFromTheOperationPlanningService()
        {
            StandInServer.Register(typeof(IOperationPlanningService), c => new Planning());

            Dictionary<long, int> dispatched = OperationPlanningServiceHelper.GetDetailDispByIds(ctx, new List<long> { 21, 33 });

            Assert.Equal(3, dispatched[33]);
            Assert.Equal(new[] { "open IOperationPlanningService", "IOperationPlanningService.GetDetailDispByIds", "close IOperationPlanningService" }, StandInServer.Journal);
        }

        [Fact]
        public void DatedPriceListLookupPassesTheCallersOperUnitFilter()
        {
            List<object[]> calls = AnyContract.RecordCalls(typeof(IOperationPlanning4TransferService));

            OperationPlanning4TransferServiceHelper.GetOutSrcDataByPriceList(ctx, new DynamicObject(), new DynamicObject(), new DateTime(2026, 12, 14), "P1", true);

            // The flag was the sixth argument, after the context, two objects, the date and "P1",
            // hence index 5.
            Assert.Equal(true, calls.Single()[5]);
        }

        /// <summary>
        /// Each positive case has a negative twin, which shows rounding is mirrored about zero:
        /// -2.341 with type 2 goes to -2.35 and -2.349 with type 3 to -2.34.
        /// </summary>
        [Theory]
        [InlineData("2.345", 2, "1", "2.35")]    // half away from zero
        [InlineData("-2.345", 2, "1", "-2.35")]
        [InlineData("2.341", 2, "2", "2.35")]    // up, away from zero
        [InlineData("-2.341", 2, "2", "-2.35")]
        [InlineData("2.349", 2, "3", "2.34")]    // down, toward zero
        [InlineData("-2.349", 2, "3", "-2.34")]
        [InlineData("2.345", 2, "9", "2.35")]    // any other round type: half away from zero
        [InlineData("2.345", 2, null, "2.35")]   // no round type
        [InlineData("2.5", null, "1", "3")]      // no precision: a whole number
        public void PrecisionQtyRoundsByTheUnitsPrecisionAndRoundType(string qty, object precision, string roundType, string expected)
        {
            DynamicObject unit = new DynamicObject();
            // The parameter is typed object so a row can pass null for a unit with no precision.
            unit["Precision"] = precision;
            unit["RoundType"] = roundType;

            decimal rounded = OperUnitConvertServiceHelper.getPrecisionQty(decimal.Parse(qty, CultureInfo.InvariantCulture), unit);

            Assert.Equal(decimal.Parse(expected, CultureInfo.InvariantCulture), rounded);
        }

        private class FailingWriteBack
        {
            public void OptRptAutoCheckInspectionSheet(Context ctx, Dictionary<long, DynamicObject> dicRptEntrys)
            {
                throw new InvalidOperationException("inspection sheet locked");
            }
        }

        [Fact]
        public void InspectionWriteBackSwallowsTheServiceFailureAndCloses()
        {
            StandInServer.Register(typeof(IOptRptWriteBackService), c => new FailingWriteBack());

            OptRptWriteBackServiceHelper.OptRptAutoCheckInspectionSheet(ctx, new Dictionary<long, DynamicObject>());

            // The helper must return normally, since any exception escaping it fails the test, and
            // closing must still be the last journal entry after the failure.
            Assert.Equal("close IOptRptWriteBackService", StandInServer.Journal.Last());
        }
    }
}
