using System;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts.QM;
using Kingdee.K3.MFG.ServiceHelper.QM;
using Xunit;

namespace ServiceHelper.Tests
{
    /// <summary>
    /// Quality: an inspection helper through the factory.
    /// </summary>
    public class QMTests
    {
        private readonly Context ctx = new Context();

        public QMTests()
        {
            StandInServer.Reset();
        }

        private class Inspections
        {
            public DynamicObjectCollection GetMyQCNumber(Context ctx, string userName, DateTime dtNow)
            {
                DynamicObject row = new DynamicObject();
                // The row echoes both arguments, so the assertion shows whether the helper
                // forwarded them; the format gives the zero-padded year-month-day text the test
                // expects.
                row["FNUMBER"] = userName + " " + dtNow.ToString("yyyy-MM-dd");
                return new DynamicObjectCollection { row };
            }
        }

        [Fact]
        public void MyInspectionsComeFromTheInspectionService()
        {
            StandInServer.Register(typeof(IInspectService), c => new Inspections());

            DynamicObjectCollection mine = InspectServiceHelper.GetMyQCNumber(ctx, "li", new DateTime(2026, 12, 14));

            Assert.Equal("li 2026-12-14", mine[0]["FNUMBER"]);
            Assert.Equal(new[] { "open IInspectService", "IInspectService.GetMyQCNumber", "close IInspectService" }, StandInServer.Journal);
        }
    }
}
