/*
 * Triggers a test message send through ITransSendMessageTestService. It acquires the service from
 * MFGServiceFactory, calls TestSendMessage once, and closes the service in finally; there is no
 * return value, so failures surface only as exceptions.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;


namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    /// <summary>发送写入消息助手类</summary>
    public static class SendMessageTestServiceHelper
    {
        /// <summary>发送消息测试</summary>
        /// <param name="ctx">ctx</param>
        public static void SendMessageTest(Context ctx)
        {
            ITransSendMessageTestService service = null;
            try
            {
                service = MFGServiceFactory.GetITransSendMessageTestService(ctx);
                service.TestSendMessage(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
