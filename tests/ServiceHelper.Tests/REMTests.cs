using System;
using System.Linq;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.K3.MFG.Contracts.REM;
using Kingdee.K3.MFG.Contracts.REM.BusinessModel;
using Kingdee.K3.MFG.ServiceHelper.REM;
using Xunit;

namespace ServiceHelper.Tests
{
    /// <summary>
    /// Repetitive manufacturing: a day-plan run and its progress, and a helper whose service can't
    /// be had.
    /// </summary>
    public class REMTests
    {
        private readonly Context ctx = new Context();

        public REMTests()
        {
            StandInServer.Reset();
        }

        /// <summary>
        /// Comes back through the helpers typed as an operation result, so the test casts it back
        /// to read its id and rate.
        /// </summary>
        private class DayPlanRun : IOperationResult
        {
            public string ComputeId;
            public int Rate;
        }

        private class DayPlans
        {
            private readonly Dictionary<string, DayPlanRun> runs = new Dictionary<string, DayPlanRun>();

            public IOperationResult Schedule(Context ctx, OperateOption option)
            {
                // Ids count up from the number of stored runs, so the first run is DP-1 and a
                // second would be DP-2.
                DayPlanRun run = new DayPlanRun { ComputeId = "DP-" + (runs.Count + 1) };
                runs[run.ComputeId] = run;
                return run;
            }

            public IOperationResult GetProgressRate(Context ctx, string computeId)
            {
                // An unknown id throws KeyNotFoundException from the dictionary indexer; a known
                // run is marked at 100 and the same object returned.
                runs[computeId].Rate = 100;
                return runs[computeId];
            }
        }

        [Fact]
        public void DayPlanRunsAndItsProgressIsReadBackById()
        {
            DayPlans plans = new DayPlans();
            StandInServer.Register(typeof(IMainDayPlanScheduleService), c => plans);

            DayPlanRun run = (DayPlanRun)MainDayPlanScheduleServiceHelper.Schedule(ctx, new OperateOption());
            DayPlanRun progress = (DayPlanRun)MainDayPlanScheduleServiceHelper.GetProgressRate(ctx, run.ComputeId);

            Assert.Same(run, progress);
            Assert.Equal(100, progress.Rate);
            // Each helper call opens and closes its own service, so the two calls leave two close
            // entries.
            Assert.Equal(2, StandInServer.Journal.Count(line => line == "close IMainDayPlanScheduleService"));
        }

        [Fact]
        public void AServiceThatCantBeHadReachesTheCallerAsItsOwnFault()
        {
            InvalidOperationException down = new InvalidOperationException("application server down");
            StandInServer.Register(typeof(IREMCommonService), c => { throw down; });

            Assert.Same(down, Assert.Throws<InvalidOperationException>(() => REMCommonServiceHelper.PlanClose(ctx, new List<long> { 1 }, new OperateOption())));
            // The factory throws before any service exists, so no close entry may appear;
            // Assert.Same above demands the very exception object, not a wrapper around it.
            Assert.DoesNotContain(StandInServer.Journal, line => line.StartsWith("close"));
        }
    }
}
