/*
 * Tests the root, Common and APS helpers. Each test registers a plain object for a contract with
 * StandInServer, calls the helper, and checks both the value and the journal of open, call and
 * close lines. The org-permission tests capture the query and permission arguments the helper
 * passes, and check how it merges the query rows with the permitted list. The licence test goes
 * through every public static method of its helper by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Permission;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.Core.MFG.Common;
using Kingdee.K3.Core.MFG.SFC.APSSession;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.APS;
using Kingdee.K3.MFG.Contracts.Common;
using Kingdee.K3.MFG.ServiceHelper;
using Kingdee.K3.MFG.ServiceHelper.APS;
using Kingdee.K3.MFG.ServiceHelper.Common;
using Xunit;

namespace ServiceHelper.Tests
{
    /// <summary>
    /// The root helpers, Common and APS, each through its factory to an object registered with the
    /// stand-in server.
    /// </summary>
    public class FoundationTests
    {
        private readonly Context ctx = new Context();

        public FoundationTests()
        {
            StandInServer.Reset();
        }

        /// <summary>
        /// Names each id Org plus the id, so 5 becomes Org 5.
        /// </summary>
        private class OrgNames
        {
            public Dictionary<long, string> GetOrgName(Context ctx, List<long> orgIds)
            {
                return orgIds.ToDictionary(id => id, id => "Org " + id);
            }
        }

        [Fact]
        public void CommonServiceAnswersThroughTheFactoryAndIsClosed()
        {
            StandInServer.Register(typeof(ICommonService), c => new OrgNames());

            Dictionary<long, string> names = MFGServiceHelper.GetOrgName(ctx, new List<long> { 1, 5 });

            Assert.Equal("Org 5", names[5]);
            Assert.Equal(new[] { "open ICommonService", "ICommonService.GetOrgName", "close ICommonService" }, StandInServer.Journal);
        }

        /// <summary>
        /// Answers one row per key with Id set to that key, so the test can check that the keys
        /// reach IViewService in order.
        /// </summary>
        private class Views
        {
            public DynamicObject[] LoadWithCache(Context ctx, object[] pkArray, DynamicObjectType dt, bool loadReferenceData, OperateOption option)
            {
                return pkArray.Select(pk =>
                {
                    DynamicObject row = new DynamicObject();
                    row["Id"] = pk;
                    return row;
                }).ToArray();
            }
        }

        [Fact]
        public void LoadWithCacheGoesThroughThePlatformViewService()
        {
            StandInServer.Register(typeof(IViewService), c => new Views());

            DynamicObject[] rows = MFGServiceHelper.LoadWithCache(ctx, new object[] { 7L, 9L }, new DynamicObjectType());

            Assert.Equal(new object[] { 7L, 9L }, rows.Select(r => r["Id"]));
            Assert.Equal(new[] { "open IViewService", "IViewService.LoadWithCache", "close IViewService" }, StandInServer.Journal);
        }

        /// <summary>
        /// Records the query given to GetDynamicObjectCollection and the form and permission item
        /// given to GetPermissionOrg. It answers with Rows and Permitted, which stay empty unless a
        /// test fills them.
        /// </summary>
        private class OrgTable
        {
            public QueryBuilderParemeter Query;
            public BusinessObject Form;
            public string PermissionItem;
            public DynamicObjectCollection Rows = new DynamicObjectCollection();
            public List<long> Permitted = new List<long>();

            public DynamicObjectCollection GetDynamicObjectCollection(Context ctx, QueryBuilderParemeter para, List<SqlParam> paramList)
            {
                Query = para;
                return Rows;
            }

            public List<long> GetPermissionOrg(Context ctx, BusinessObject bizObject, string permissionId)
            {
                Form = bizObject;
                PermissionItem = permissionId;
                return Permitted;
            }
        }

        /// <summary>
        /// Builds a query row holding only FORGID, the column whose value the order test shows the
        /// helper compares.
        /// </summary>
        private static DynamicObject Org(object id)
        {
            DynamicObject row = new DynamicObject();
            row["FORGID"] = id;
            return row;
        }

        [Fact]
        public void PermittedOrgsQueryAuditedUnforbiddenOrgsByFunctionWithoutDataPermission()
        {
            OrgTable table = new OrgTable();
            StandInServer.Register(typeof(ICommonService), c => table);

            // The function 1'2 tests quoting, because its single quote must come out doubled
            // inside the LIKE pattern.
            MFGServiceHelper.GetPermtedOrgList(ctx, "FORM_A", "view", "1'2");

            // The filter keeps orgs with document status C, forbid status A and the function
            // anywhere in FORGFUNCTIONS. The query also runs without data permission and selects
            // one field.
            Assert.Equal(" FDOCUMENTSTATUS = 'C' AND FFORBIDSTATUS = 'A' AND FORGFUNCTIONS LIKE '%1''2%' ", table.Query.FilterClauseWihtKey);
            Assert.Equal("ORG_Organizations", table.Query.FormId);
            Assert.False(table.Query.RequiresDataPermission);
            Assert.Single(table.Query.SelectItems);
            Assert.Equal("FORM_A", table.Form.Id);
            Assert.Equal("view", table.PermissionItem);

            // A null function becomes the empty pattern '%%', which matches any non-null
            // FORGFUNCTIONS.
            MFGServiceHelper.GetPermtedOrgList(ctx, "FORM_A", "item", null);

            Assert.Contains("FORGFUNCTIONS LIKE '%%'", table.Query.FilterClauseWihtKey);
        }

        [Fact]
        public void PermittedOrgsKeepTheQueryOrderCompareIdsAsLongAndCloseTheService()
        {
            OrgTable table = new OrgTable();
            // The ids arrive as int, long and decimal, in the order 3, 2, 1, and the permitted
            // list is 1, 3, 4.
            table.Rows.AddRange(new[] { Org(3), Org(2L), Org(1m) });
            table.Permitted.AddRange(new long[] { 1, 3, 4 });
            StandInServer.Register(typeof(ICommonService), c => table);

            List<long> orgs = MFGServiceHelper.GetPermtedOrgList(ctx, "FORM_A", "item", "5");

            // The result is 3, 1. Query order is kept, 2 is dropped as not permitted and 4 as
            // absent from the query, and 3 and 1 still match although they were stored as int and
            // decimal.
            Assert.Equal(new long[] { 3, 1 }, orgs);
            Assert.Equal("close ICommonService", StandInServer.Journal.Last());
        }

        /// <summary>
        /// Keeps one status string per compute number, and SetProgressStatus writes the status and
        /// the percent, so running and 40 read back as running 40%.
        /// </summary>
        private class ProgressLog
        {
            public readonly Dictionary<string, string> Status = new Dictionary<string, string>();

            public IOperationResult CreateNewProgressLog(Context ctx, string computeNo)
            {
                Status[computeNo] = "created";
                return null;
            }

            public void SetProgressStatus(Context ctx, string computeNo, string status, int progressValue)
            {
                Status[computeNo] = status + " " + progressValue + "%";
            }

            public string GetProgressStatus(Context ctx, string computeNo)
            {
                return Status[computeNo];
            }
        }

        [Fact]
        public void BackgroundProgressIsWrittenAndReadByComputeNo()
        {
            ProgressLog log = new ProgressLog();
            StandInServer.Register(typeof(IBGProgressService), c => log);

            BGProgressServiceHelper.CreateNewProgressLog(ctx, "MRP-1");
            BGProgressServiceHelper.SetProgressStatus(ctx, "MRP-1", "running", 40);

            Assert.Equal("running 40%", BGProgressServiceHelper.GetProgressStatus(ctx, "MRP-1"));
            // Three helper calls leave three close lines, so each call opens and closes the
            // service on its own.
            Assert.Equal(3, StandInServer.Journal.Count(line => line == "close IBGProgressService"));
        }

        /// <summary>
        /// The same object is registered for both task contracts, so the progress calls find one
        /// dictionary whichever contract the helper opens for them.
        /// </summary>
        private class Tasks
        {
            public readonly List<TaskProxyItem> Started = new List<TaskProxyItem>();
            public readonly Dictionary<string, TaskProgressItem> Progress = new Dictionary<string, TaskProgressItem>();

            public void StartTask(Context ctx, TaskProxyItem taskItem)
            {
                Started.Add(taskItem);
            }

            public TaskProgressItem RegisterTaskProgress(Context ctx, string taskId)
            {
                Progress[taskId] = new TaskProgressItem();
                return Progress[taskId];
            }

            public TaskProgressItem GetTaskProgress(Context ctx, string taskId)
            {
                return Progress[taskId];
            }
        }

        [Fact]
        public void TaskStartsByProxyAndItsProgressIsKeptByTaskId()
        {
            Tasks tasks = new Tasks();
            StandInServer.Register(typeof(ITaskProxyService), c => tasks);
            StandInServer.Register(typeof(ITaskProgressService), c => tasks);
            TaskProxyItem item = new TaskProxyItem();

            TaskProxyServiceHelper.StartTask(ctx, item);
            TaskProgressItem registered = TaskProxyServiceHelper.RegisterTaskProgress(ctx, "T1");

            Assert.Same(item, tasks.Started.Single());
            Assert.Same(registered, TaskProxyServiceHelper.GetTaskProgress(ctx, "T1"));
            // Only the first three lines are checked, and they show that StartTask goes through
            // ITaskProxyService.
            Assert.Equal(new[] { "open ITaskProxyService", "ITaskProxyService.StartTask", "close ITaskProxyService" }, StandInServer.Journal.Take(3));
        }

        [Fact]
        public void EveryLicenceCheckIsRefusedAndNoVerifierCanBeRegistered()
        {
            // Register refuses ILicenseVerifierService, so no test can supply an object that
            // answers the licence checks.
            Assert.Throws<InvalidOperationException>(() => StandInServer.Register(typeof(ILicenseVerifierService), c => new object()));

            foreach (MethodInfo check in typeof(LicenseVerifierServiceHelper).GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                // Resetting before each method makes Journal.Last belong to this check.
                StandInServer.Reset();
                // Context parameters get the test context, and every other parameter gets the
                // string x.
                object[] args = check.GetParameters().Select(p => p.ParameterType == typeof(Context) ? (object)ctx : "x").ToArray();

                // A reflection call wraps the thrown exception in TargetInvocationException. The
                // inner UnauthorizedAccessException must name the method, and a close line must
                // follow even though the call failed.
                TargetInvocationException refused = Assert.Throws<TargetInvocationException>(() => check.Invoke(null, args));

                Assert.IsType<UnauthorizedAccessException>(refused.InnerException);
                Assert.Contains(check.Name, refused.InnerException.Message);
                Assert.Equal("close ILicenseVerifierService", StandInServer.Journal.Last());
            }
        }

        /// <summary>
        /// Keeps one session per id, and NewSession stores a new empty session whatever its other
        /// arguments are.
        /// </summary>
        private class Sessions
        {
            public readonly Dictionary<string, APSSsoSession> ById = new Dictionary<string, APSSsoSession>();

            public void NewSession(string sessionId, long orgId, long deptId, long userId, string userName, string permissionId, string permissionDesc)
            {
                ById[sessionId] = new APSSsoSession();
            }

            public APSSsoSession GetBySessionId(string sessionId)
            {
                return ById[sessionId];
            }
        }

        [Fact]
        public void ApsSessionIsOpenedAndFoundById()
        {
            Sessions sessions = new Sessions();
            StandInServer.Register(typeof(IAPSScheduleService), c => sessions);

            APSScheduleServiceHelper.NewSession(ctx, "S1", 1, 2, 3, "user", "perm", "desc");

            Assert.Same(sessions.ById["S1"], APSScheduleServiceHelper.GetBySessionId(ctx, "S1"));
            // Two helper calls leave two close lines.
            Assert.Equal(2, StandInServer.Journal.Count(line => line == "close IAPSScheduleService"));
        }
    }
}
