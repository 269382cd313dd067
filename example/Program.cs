using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Permission;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.ServiceHelper;
using Kingdee.K3.MFG.ServiceHelper.Common;

namespace Example
{
    /// <summary>
    /// Does the host's part: answers the common-service contract from a small organisation table,
    /// then calls a few helpers as a form plug-in would.
    /// </summary>
    public static class Program
    {
        private class Organisations
        {
            // FORGID and the organisation functions it has
            private readonly Dictionary<long, string> functions = new Dictionary<long, string>
            {
                { 100, "101,102,103" }, { 200, "103" }, { 300, "101,104" }, { 400, "104" }
            };
            /// <summary>
            /// GetPermissionOrg returns this list whatever the form or permission asked for; 300 is
            /// left out of it.
            /// </summary>
            private readonly List<long> permitted = new List<long> { 100, 200, 400 };

            public DynamicObjectCollection GetDynamicObjectCollection(Context ctx, QueryBuilderParemeter para, List<SqlParam> paramList)
            {
                // For a filter holding LIKE '%101%', group 1 is "101".
                string function = Regex.Match(para.FilterClauseWihtKey, "LIKE '%(.*)%'").Groups[1].Value;
                DynamicObjectCollection rows = new DynamicObjectCollection();
                // Codes are compared whole after the split: "104" matches organisations 300 and
                // 400.
                foreach (KeyValuePair<long, string> org in functions.Where(o => o.Value.Split(',').Contains(function)))
                {
                    DynamicObject row = new DynamicObject();
                    row["FORGID"] = org.Key;
                    rows.Add(row);
                }
                return rows;
            }

            public List<long> GetPermissionOrg(Context ctx, BusinessObject bizObject, string permissionId)
            {
                return permitted;
            }
        }

        private class ProgressLog
        {
            private readonly Dictionary<string, string> status = new Dictionary<string, string>();

            public IOperationResult CreateNewProgressLog(Context ctx, string computeNo)
            {
                status[computeNo] = "created";
                // Only the status is kept; no operation result is returned.
                return null;
            }

            public string GetProgressStatus(Context ctx, string computeNo)
            {
                // A compute number never created throws KeyNotFoundException, so
                // CreateNewProgressLog must come first.
                return status[computeNo];
            }
        }

        public static void Main()
        {
            Context ctx = new Context();
            // A new Organisations per service opened is enough, because its tables never change.
            StandInServer.Register(typeof(ICommonService), c => new Organisations());
            foreach (string function in new[] { "101", "104" })
            {
                List<long> orgs = MFGServiceHelper.GetPermtedOrgList(ctx, "FORM_A", "view", function);
                Console.WriteLine("Permitted organisations with function " + function + ": " + string.Join(", ", orgs));
            }

            StandInServer.Reset();
            ProgressLog log = new ProgressLog();
            // Every service opened gets this one log, so the status that creating writes is still
            // there when it is read.
            StandInServer.Register(typeof(IBGProgressService), c => log);
            BGProgressServiceHelper.CreateNewProgressLog(ctx, "MRP-001");
            Console.WriteLine("Progress of MRP-001: " + BGProgressServiceHelper.GetProgressStatus(ctx, "MRP-001"));
            Console.WriteLine("What reached the server:");
            foreach (string line in StandInServer.Journal)
            {
                Console.WriteLine("  " + line);
            }

            try
            {
                // The proxy refuses every licence check with UnauthorizedAccessException.
                LicenseVerifierServiceHelper.CheckFeatureOfSFS(ctx);
            }
            catch (UnauthorizedAccessException refusal)
            {
                Console.WriteLine("Licence check: " + refusal.Message);
            }
        }
    }
}
