/*
 * Exposes the planning module's write-off operations as static calls. Each call gets an
 * INewWriteOffService from MFGServiceFactory for the given context, forwards its arguments
 * unchanged and closes the service in a finally block. No state is kept between calls, so a
 * sequence such as GetBillScope followed by DoWriteOff uses two separate service instances. Data
 * passes between such calls only through their arguments and results. The overloads of
 * GetBillScope and AutoWriteOff differ only in their trailing parameters, and each one goes
 * straight to the matching service overload.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN.WriteOff;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// Declares no fields and only static members, so an instance of this class would carry
    /// nothing; callers use the methods through the type.
    /// </summary>
    public class NewWriteOffServiceHelper
    {
        /// <summary>
        /// Asks the service for the bill scope of a scheme over a date range. This helper does no
        /// checking of its own, so an inverted or empty range and the autoSplit flag reach the
        /// service exactly as given.
        /// </summary>
        public static IOperationResult GetBillScope(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate, bool autoSplit)
        {
            // The service is fetched before the try block, so if GetService throws there is no
            // instance and CloseService is never reached.
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                return svr.GetBillScope(ctx, scheme, startDate, endDate, autoSplit);
            }
            finally
            {
                // Runs after the return value has been obtained and also when the call throws, so
                // the service is released on both paths; an exception from the service still
                // propagates to the caller.
                MFGServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// Works like the five-argument overload, with one extra dateDay value passed to the
        /// service overload that accepts it.
        /// </summary>
        public static IOperationResult GetBillScope(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate, bool autoSplit, DateTime dateDay)
        {
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                return svr.GetBillScope(ctx, scheme, startDate, endDate, autoSplit, dateDay);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// Adds a WriteOffFilterOption to the dateDay overload; the option object, including null,
        /// is handed over without inspection.
        /// </summary>
        public static IOperationResult GetBillScope(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate, bool autoSplit, DateTime dateDay,
            WriteOffFilterOption writeOffFilterOption)
        {
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                return svr.GetBillScope(ctx, scheme, startDate, endDate, autoSplit, dateDay, writeOffFilterOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// Sends the scheme and the write-off rows to the service and returns its operation result.
        /// The rows are not inspected or filtered here, so an empty collection is forwarded as
        /// well.
        /// </summary>
        public static IOperationResult DoWriteOff(Context ctx, DynamicObject scheme, DynamicObjectCollection writeOffDatas)
        {
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                return svr.DoWriteOff(ctx, scheme, writeOffDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// Sends only the scheme id, unlike the overloads below that take the scheme object and a
        /// date range.
        /// </summary>
        public static IOperationResult AutoWriteOff(Context ctx, long schemeId)
        {
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                return svr.AutoWriteOff(ctx, schemeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// Runs automatic write-off over a date range with the autoSplit flag and returns the
        /// service's operation result to the caller.
        /// </summary>
        public static IOperationResult AutoWriteOff(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate, bool autoSplit)
        {
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                return svr.AutoWriteOff(ctx, scheme, startDate, endDate, autoSplit);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }

        public static IOperationResult AutoWriteOff(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate, bool autoSplit, DateTime dateDay)
        {
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                return svr.AutoWriteOff(ctx, scheme, startDate, endDate, autoSplit, dateDay);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// This is the widest IOperationResult overload: date range, autoSplit, dateDay and the
        /// filter option are all forwarded in the same order the service signature lists them.
        /// </summary>
        public static IOperationResult AutoWriteOff(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate, bool autoSplit, DateTime dateDay,
            WriteOffFilterOption writeOffFilterOption)
        {
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                return svr.AutoWriteOff(ctx, scheme, startDate, endDate, autoSplit, dateDay, writeOffFilterOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// Returns void, so nothing from the service call is passed back, and a caller learns of a
        /// failure only through an exception.
        /// </summary>
        public static void AutoWriteOff(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate)
        {
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                 svr.AutoWriteOff(ctx, scheme, startDate, endDate);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// This void variant takes dateDay but no autoSplit flag; like the previous overload, it
        /// gives the caller no result object.
        /// </summary>
        public static void AutoWriteOff(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate, DateTime dateDay)
        {
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                svr.AutoWriteOff(ctx, scheme, startDate, endDate, dateDay);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// Reads the write-off result for the scheme through a fresh service instance, independent
        /// of any earlier DoWriteOff or AutoWriteOff call made through this class.
        /// </summary>
        public static IOperationResult GetWriteOffResult(Context ctx, DynamicObject scheme)
        {
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                return svr.GetWriteOffResult(ctx, scheme);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// The three table-name lookups below each open and close their own service, so fetching
        /// all three for one scheme id costs three separate GetService and CloseService pairs.
        /// </summary>
        public static string GetResultTableName(Context ctx, long schemeId)
        {
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                return svr.GetResultTableName(ctx, schemeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }

        public static string GetRelationTableName(Context ctx, long schemeId)
        {
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                return svr.GetRelationTableName(ctx, schemeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }

        public static string GetRelationResultTableName(Context ctx, long schemeId)
        {
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                return svr.GetRelationResultTableName(ctx, schemeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// Forwards the table name verbatim and returns the collection produced by the service for
        /// it.
        /// </summary>
        public static DynamicObjectCollection GetWriteOffPersonAndDate(Context ctx, string tableName)
        {
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                return svr.GetWriteOffPersonAndDate(ctx, tableName);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 返回抵消结果
        /// </summary>
        public static IOperationResult GetAtoWriteOffResutl(Context ctx, string computeId, List<long> lstMaterialMasterId, OperateOption option)
        {
            // Forwards computeId, the material master id list and the OperateOption together; a
            // null or empty list reaches the service unchanged.
            var svr = MFGServiceFactory.GetService<INewWriteOffService>(ctx);
            try
            {
                return svr.GetAtoWriteOffResutl(ctx, computeId, lstMaterialMasterId, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(svr);
            }
        }
    }
}
