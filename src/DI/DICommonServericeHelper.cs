/*
 * Gives server-side callers in the manufacturing device-networking area a single entry point to
 * the IDICommonService business service, plus one direct HTTP call to an external data platform.
 * Almost every method follows the same pattern: it obtains a fresh service proxy from
 * MFGServiceFactory for the given context, forwards its arguments unchanged, returns the result,
 * and closes the proxy in a finally block. InterfaceCall is different: it first fetches the
 * secret, URL and customer type through GetUserSecertAndUrl, then sends an HttpWebRequest itself.
 * It reads the response body with Read2Buffer and turns failures into a small JSON error object
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Kingdee.BOS;
using Kingdee.BOS.Authentication;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Log;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Resource;
using Kingdee.BOS.Util;
using Kingdee.K3.MFG.APS.Common.Core;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.DI;
using Kingdee.K3.MFG.DI.Common.Core;
using Kingdee.K3.MFG.DI.Common.Core.DI.Mobile;
using Kingdee.K3.MFG.DI.Common.Core.ReturnValue;
using Kingdee.K3.MFG.PLN.Common.Core;
using Kingdee.K3.MFG.SFC.Common.Core;

namespace Kingdee.K3.MFG.ServiceHelper.DI
{
    /// <summary>
    /// Holds no state, so every call opens and closes its own service proxy and no call depends on
    /// an earlier one. Most members are static, but both UpdateGatcherTraceNo overloads and
    /// GetUnCompleteTag are instance methods, so callers need an instance of the class to reach
    /// them.
    /// </summary>
    public class DICommonServericeHelper
    {
        /// <summary>
        /// Forwards the Web service IP, user and secret to the service, which stores them; nothing
        /// is returned, and any exception from the service reaches the caller.
        /// </summary>
        public static void UpdateSecert(Context ctx, string strWSIP, string user, string secert)
        {
            // A new proxy is requested on each call; none is cached in the class.
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                service.UpdateSecert(ctx, strWSIP, user, secert);
            }
            finally
            {
                // Runs whether or not the forwarded call threw, so the proxy is released on both
                // paths while the exception itself still propagates.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes the project, device, tag and new status text straight through to the service; the
        /// helper does no validation of any of them.
        /// </summary>
        public static void UpdateDeviceStatus(Context ctx, string projectName, string deviceName, string tagName, string currentStatus)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                service.UpdateDeviceStatus(ctx, projectName, deviceName, tagName, currentStatus);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// InterfaceCall reads the keys "Secert", "Url" and "CustomerType" from the returned
        /// dictionary, and treats an empty dictionary as a missing interface link.
        /// </summary>
        public static Dictionary<string, string> GetUserSecertAndUrl(Context ctx, string projectName, string InterfaceType)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetUserSecertAndUrl(ctx, projectName, InterfaceType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 调用数据平台接口
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="projectName"></param>
        /// <param name="callMode"></param>
        /// <returns></returns>
        public static string InterfaceCall(Context ctx, string projectName, string interfaceType, string callMode = "GET", string jsonPrarm = null)
        {
            // Looks up credentials on every call, so a changed secret or URL takes effect on the
            // next request without any restart.
            var resultData = GetUserSecertAndUrl(ctx, projectName, interfaceType);
            string message = string.Empty;
            // With no configuration rows no HTTP request is made, and the caller gets
            // {"Result":{"Ret":"1","Message":...}}, the same shape the WebException branch
            // returns.
            if (resultData.Count <= 0)
            {
                message = string.Format(ResManager.LoadKDString("工程{0}未找到SCADA接口链接！", "015089000027651",
                    SubSystemType.MFG), projectName);
                JSONObject obj1 = new JSONObject();
                obj1.Add("Ret", "1");
                obj1.Add("Message", message);

                JSONObject obj2 = new JSONObject();
                obj2.Add("Result", obj1);

                return obj2.ToJSONString();
            }

            // These indexers throw KeyNotFoundException if the dictionary is non-empty but lacks
            // one of the three keys; only an empty dictionary is turned into the JSON error above.
            string Secert = resultData["Secert"];
            string URL = resultData["Url"];
            string customerType = resultData["CustomerType"];

            // 如果是F，说明请求地址权限凭证类型是：同一个工程下，不同的设备id
            if (interfaceType == "F")
            {
                if (customerType == "A" || customerType == "B")
                {
                    URL = $"{URL}/{projectName}";
                }
            }

            //创建连接对象
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(URL);
            // The secret is sent as the raw Authorization header value, with no scheme prefix
            // added here; callMode becomes the HTTP verb, "GET" by default.
            request.ContentType = "application/json";
            request.Method = callMode;
            request.Headers["Authorization"] = Secert;
            try
            {
                // The body is written only when a JSON string is given, and it must be written
                // before GetResponse, because that call is what sends the request.
                if(jsonPrarm != null)
                {
                    // Opening the request stream can itself raise a WebException, for example when
                    // the host cannot be reached, and that case lands in the same catch as a
                    // failed response.
                    var reqStream = request.GetRequestStream();
                    // The body is encoded as UTF-8 to match the response decoding below; the
                    // content type header set above carries no charset.
                    var bytes = Encoding.UTF8.GetBytes(jsonPrarm);
                    reqStream.Write(bytes, 0, bytes.Length);
                    reqStream.Close();
                }

                //获得响应
                using (var response = (HttpWebResponse)request.GetResponse())
                //获得响应结果
                using (Stream responseStream = response.GetResponseStream())
                {
                    // Starts with a 2048-byte buffer that Read2Buffer doubles as needed, so
                    // responses of any length are read in full before being decoded as UTF-8 text.
                    byte[] resultBytes = DICommonServericeHelper.Read2Buffer(responseStream, 2048);
                    message = Encoding.UTF8.GetString(resultBytes);
                    return message;
                }
            }
            catch (System.Net.WebException ex)
            {
                // Logs only the exception message at Info level under the device-networking title;
                // the response body of a failed request is not read.
                LoggerWithContext.Info(ctx, ResManager.LoadKDString("设备联网", "015089000028920",
                    SubSystemType.MFG), ex.Message);
                // The message quotes the URL actually requested, including any project suffix
                // appended above, which helps tell a wrong link from a wrong secret.
                message = string.Format(ResManager.LoadKDString("接口链接{0}请求失败，请确认接口链接、Web服务IP和密码是否正确！", "015089000027653",
                    SubSystemType.MFG), URL);
                JSONObject obj1 = new JSONObject();
                obj1.Add("Ret", "1");
                obj1.Add("Message", message);

                JSONObject obj2 = new JSONObject();
                obj2.Add("Result", obj1);

                return obj2.ToJSONString();
            }
            
        }

        /// <summary>
        /// Hands the whole list of project names to the service in one call; what happens with an
        /// empty list is up to the service.
        /// </summary>
        public static void DeleteDeviceTagByProjName(Context ctx, List<string> lstProjectNames)
        {
            IDICommonService service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                service.DeleteDeviceTagByProjName(ctx, lstProjectNames);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's URL string for the given scheme, Web service IP and interface type
        /// without changing it.
        /// </summary>
        public static string GetProjectListUrl(Context ctx, long DISchemeId, string WebServiceIP, string InterfaceType)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetProjectListUrl(ctx, DISchemeId, WebServiceIP, InterfaceType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// DISchemeId defaults to 0, and that value is forwarded as-is, so any meaning of zero as
        /// "no scheme filter" is decided by the service.
        /// </summary>
        public static DynamicObjectCollection GetSynProjects(Context ctx, long[] orgIds, long DISchemeId = 0)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetSynProjects(ctx, orgIds, DISchemeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's nested white-list dictionary as-is; the two boolean flags in each
        /// tuple are interpreted by callers and the service, not here.
        /// </summary>
        public static Dictionary<string, Dictionary<string, List<Tuple<string, bool, bool>>>> GetWhiteList(Context ctx)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetWhiteList(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the passport dictionary keyed by string exactly as the service builds it.
        /// </summary>
        public static Dictionary<string, SimplePassport> GetPassPortInfo(Context ctx)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetPassPortInfo(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Result is keyed first by one string and then by a second string to a single DITagInfo;
        /// GetGatcherValue and GetGatcherCount accept a dictionary of this same shape.
        /// </summary>
        public static Dictionary<string, Dictionary<string, DITagInfo>> GetScheduleTag(Context ctx, string schemeName)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetScheduleTag(ctx, schemeName);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the ids the service produces for the saved values; the UpdateGatcherTraceNo
        /// overload taking a List&lt;long&gt; accepts ids of this type.
        /// </summary>
        public static List<long> SaveGatcherValue(Context ctx, List<DITagInfo> lstTagInfo)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.SaveGatcherValue(ctx, lstTagInfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// Each dictionary entry pairs a long key with a list of long ids and a string, and is
        /// passed to the service without being checked here.
        /// </summary>
        public static void SaveMeterGatherRelation(Context ctx, Dictionary<long, Tuple<List<long>, string>> dicLink)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                service.SaveMeterGatherRelation(ctx, dicLink);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes the project and tag map together with a process type string and returns lists of
        /// DITagInfo grouped by the same two string levels.
        /// </summary>
        public static Dictionary<string, Dictionary<string, List<DITagInfo>>> GetGatcherValue(Context ctx, Dictionary<string, Dictionary<string, DITagInfo>> dicProjTags,string processType)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetGatcherValue(ctx, dicProjTags, processType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same inputs as GetGatcherValue, but the service answers with a single boolean instead of
        /// the values themselves.
        /// </summary>
        public static bool GetGatcherCount(Context ctx, Dictionary<string, Dictionary<string, DITagInfo>> dicProjTags, string processType)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetGatcherCount(ctx, dicProjTags, processType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Overload taking numeric ids; the overload below takes string ids, and both pass the same
        /// trace number to the service.
        /// </summary>
        public void UpdateGatcherTraceNo(Context ctx, List<long> idList, string traceNo)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                service.UpdateGatcherTraceNo(ctx, idList, traceNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The List&lt;string&gt; parameter type alone selects this overload over the numeric one.
        /// </summary>
        public void UpdateGatcherTraceNo(Context ctx, List<string> interIdList, string traceNo)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                service.UpdateGatcherTraceNo(ctx, interIdList, traceNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes the DynamicObject list through and returns the strings the service reports.
        /// </summary>
        public static List<string> GetExistSupervisoryUrl(Context ctx, List<DynamicObject> lstBDefines)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetExistSupervisoryUrl(ctx, lstBDefines);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// startTime is passed along with the log entry; the helper neither adds a timestamp nor
        /// computes a duration.
        /// </summary>
        public static void DISaveLog(Context ctx, long equipmentId, string detail, string logType, string exceptionType, DateTime startTime)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                service.DISaveLog(ctx, equipmentId, detail, logType, exceptionType, startTime);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns a list of long values chosen by the service from the equipment ids for the given
        /// interface type; the helper does not filter them.
        /// </summary>
        public static List<long> ValidateProjConfig(Context ctx, List<long> equipments, string interfaceType)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);

            try
            {
                return service.ValidateProjConfig(ctx, equipments, interfaceType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Instance method that forwards a tag dictionary and returns the service's filtered
        /// dictionary of the same shape.
        /// </summary>
        public  Dictionary<string, DITagInfo> GetUnCompleteTag(Context ctx, Dictionary<string, DITagInfo> equmTagInfo)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetUnCompleteTag(ctx, equmTagInfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// Returns the bill type string the service reports for one operation plan id.
        /// </summary>
        public static string GetOptPlanBillType(Context ctx, long optPlanId)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetOptPlanBillType(ctx, optPlanId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's rows for one equipment id without transforming them.
        /// </summary>
        public static DynamicObjectCollection GetAuthoredUserId(Context ctx, long equipId)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetAuthoredUserId(ctx, equipId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's shift group rows for one workshop id.
        /// </summary>
        public static DynamicObjectCollection GetShiftGroupInfo(Context ctx, long workShopId)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetShiftGroupInfo(ctx, workShopId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// userId defaults to the empty string, which is forwarded unchanged together with the
        /// operation and equipment info.
        /// </summary>
        public static Dictionary<string,string> BuildMoData(Context ctx, DIOperInfo operInfo, DIEqmInfo eqmInfo, string userId = "")
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.BuildMoData(ctx, operInfo, eqmInfo, userId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 读取数据流到字节数组
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="BufferLen"></param>
        /// <returns></returns>
        public static byte[] Read2Buffer(Stream stream, int BufferLen)
        {
            // BufferLen needs to be positive: with zero the first Read asks for no bytes, the loop
            // ends at once, and an empty array returns whatever the stream holds.
            byte[] buff = new byte[BufferLen]; // 初始空间为buffLen(row)给定的长度
            // total counts the bytes stored so far and is also the offset at which the next Read
            // writes.
            int total = 0;
            int reads = 0;
            int obj = -1;
            //从输入流中不停的读取
            while ((reads = stream.Read(buff, total, buff.Length - total)) > 0)
            {
                total += reads;
                //如果内存空间不足扩展两倍
                if (total == buff.Length)
                {
                    //判断流是否结束
                    obj = stream.ReadByte();
                    // Exactly full and at end: the buffer is returned as-is, with no trimming copy
                    // needed. For example, with BufferLen 4 and a 4-byte stream the original array
                    // comes back.
                    if (obj == -1)
                    {
                        return buff;
                    }
                    // Doubling keeps the number of reallocations logarithmic in the body size, for
                    // example 2048, then 4096, then 8192 for a 5000-byte response.
                    byte[] newBuff = new byte[buff.Length * 2];
                    //把已读到的字节存起来
                    Array.Copy(buff, newBuff, buff.Length);
                    //第一个没有读之前加进来
                    newBuff[total] = (byte)obj;
                    buff = newBuff;
                    // Trace with BufferLen 4 and a 6-byte stream: the first read fills 4, the
                    // probe takes byte 5 into an 8-byte buffer and total becomes 5, the next read
                    // returns 1 so total is 6, then a read of 0 ends the loop.
                    total++;
                }
            }
            //返回的结果,总空间大，但是没有用过的空间，不要返回
            byte[] data = new byte[total];
            Array.Copy(buff, data, total);//把全部存起来
            return data;
        }

        /// <summary>
        /// Forwards the operation ids and the isDisp flag and returns the service's array of
        /// operation info.
        /// </summary>
        public static DIOperInfo[] GetDIOperInfo(Context ctx, IEnumerable<long> lstOperIds, bool isDisp)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetDIOperInfo(ctx, lstOperIds, isDisp);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// isFuzzy is passed through untouched, so whether the bar code is matched exactly or
        /// loosely is decided by the service.
        /// </summary>
        public static DIOperInfo[] GetDIOperInfoByBarCode(Context ctx, string barCode, long orgId, long eqmId, bool isFuzzy)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetDIOperInfoByBarCode(ctx, barCode, orgId, eqmId,isFuzzy);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same arguments as the bar-code lookup above except for the fuzzy flag, and it calls the
        /// separate service method named for skipping the status check.
        /// </summary>
        public static DIOperInfo[] GetDIOperInfoByBarCodeWithoutStatusCheck(Context ctx, string barCode, long orgId, long eqmId)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetDIOperInfoByBarCodeWithoutStatusCheck(ctx, barCode, orgId, eqmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取工单数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="taskType">sfc_operationplan：工序计划，sfc_processord：工序明细计划</param>
        /// <param name="entryId"></param>
        /// <returns></returns>
        public static Tuple<decimal,decimal,decimal> GetDIOperQtyByEntryId(Context ctx, string taskType, long entryId)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetDIOperQtyByEntryId(ctx, taskType, entryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The user-only overload; the overloads taking an organization and a networking flag
        /// forward those extra filters to the service as well.
        /// </summary>
        public static IEnumerable<long> GetEquipmentByUserAuth(Context ctx, long userId)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetEquipmentByUserAuth(ctx, userId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static IEnumerable<long> GetEquipmentByUserAuth(Context ctx, long userId, long orgId,bool isNetWorking)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.GetEquipmentByUserAuth(ctx, userId, orgId, isNetWorking);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards a single trace number; the history rows are written by the service.
        /// </summary>
        public static void SaveMeterGatherHistoryByTrackNo(Context ctx, string trackNo)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                service.SaveMeterGatherHistoryByTrackNo(ctx, trackNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Counterpart of the trace-number variant that forwards a single order number instead.
        /// </summary>
        public static void SaveMeterGatherHistoryByMoNo(Context ctx, string moNo)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                service.SaveMeterGatherHistoryByMoNo(ctx, moNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取设备权限
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static IEnumerable<long> GetEquipmentByUserAuth(Context ctx, long userId, long orgId)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {

                return service.GetEquipmentByUserAuth(ctx, userId, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取设备状态变更日志查询列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetEqmStatusChgLogQueryItems(Context ctx, object filter, string formId)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {

                return service.GetEqmStatusChgLogQueryItems(ctx, filter,formId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存质检查询类数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="serialNumbers">序列号</param>
        /// <param name="type">数据类型（0/报检/送检；1/抽样检验；2/检验汇报；3/送检处理）</param>
        /// <param name="moEntryIds">生产订单行内码</param>
        /// <param name="orgId">组织</param>
        public static void SaveInspectQueryBySnMo(Context ctx, List<string> serialNumbers, long type, List<long> moEntryIds, long orgId)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                service.SaveInspectQueryBySnMo(ctx, serialNumbers, type, moEntryIds, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存质检查询类数据通过条码+订单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="serialNumbers">序列号</param>
        /// <param name="type">数据类型（0/报检/送检；1/抽样检验；2/检验汇报；3/送检处理）</param>
        /// <param name="moEntryIds">生产订单行内码</param>
        /// <param name="orgId">组织</param>
        public static bool SaveInspectQueryByTrackMo(Context ctx, List<string> serialNumbers, long type, List<long> moEntryIds, long orgId)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.SaveInspectQueryByTrackMo(ctx, serialNumbers, type, moEntryIds, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清除包装报表本地缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="productLineId"></param>
        /// <param name="processId"></param>
        /// <param name="equipmentId"></param>
        public static void DeletePackageRptInfoLocalCache(Context ctx, long productLineId, long processId, long equipmentId)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                service.DeletePackageRptInfoLocalCache(ctx, productLineId, processId, equipmentId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设备对应联网测试
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="eqmId"></param>
        /// <returns></returns>
        public static bool DIProjConfigNetIsWorkTest(Context ctx, long eqmId)
        {
            var service = MFGServiceFactory.GetService<IDICommonService>(ctx);
            try
            {
                return service.DIProjConfigNetIsWorkTest(ctx, eqmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
