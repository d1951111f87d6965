/*
 * Supplies the pieces WCFClient combines into a remote proxy: the URI scheme for a binding kind
 * and a configured binding object. Both mappings fall back to net.tcp for an unrecognized enum
 * value, so scheme and binding stay consistent. Every binding gets the same ten-minute send and
 * receive timeout and the largest message size.
 */
using System;
using System.ServiceModel;
using DranoRen.ServiceFacade;
using DranoRen.WCFContract;
using System.ServiceModel.Channels;

namespace DranoRen
{
    public class WCFManager
    {
        public static WCFClient Client
        {
            // Each access builds a new WCFClient; its proxy caches are static, so they are still
            // shared.
            get { return new WCFClient(); }
        }

        public enum WCFBindingType
        {
            netTcpBinding,
            basicHttpBinding,
            wsHttpBinding
        }
        /// <summary>
        /// Both HTTP kinds share the http scheme; only the binding object tells them apart.
        /// </summary>
        public static string GetWCFAddressMark(WCFBindingType wcftype)
        {
            switch (wcftype)
            {
                case WCFBindingType.netTcpBinding:
                    return "net.tcp";
                case WCFBindingType.wsHttpBinding:
                    return "http";
                case WCFBindingType.basicHttpBinding:
                    return "http";
                default: return "net.tcp";
            }
        }
        /// <summary>
        /// Used by every binding created below for both SendTimeout and ReceiveTimeout.
        /// </summary>
        static TimeSpan wcfTimeOut = TimeSpan.FromMinutes(10);
        /// <summary>
        /// 创建通信连接绑定的工具
        /// </summary>
        /// <param name="bindingtype"></param>
        /// <returns></returns>
        public static Binding creatBinding(WCFBindingType bindingtype)
        {         
            //以下定义了绑定所需的参数
            switch (bindingtype)
            {
                case WCFBindingType.basicHttpBinding:
                    BasicHttpBinding basicHttpBinding = new BasicHttpBinding()
                    {
                        MaxReceivedMessageSize = 2147483647
                    };
                    basicHttpBinding.SendTimeout= basicHttpBinding.ReceiveTimeout = wcfTimeOut;
                    return basicHttpBinding;
                case WCFBindingType.netTcpBinding:
                    NetTcpBinding netTcpBinding = new NetTcpBinding()
                    {
                        MaxReceivedMessageSize = 2147483647
                    };
                    netTcpBinding.SendTimeout = netTcpBinding.ReceiveTimeout = wcfTimeOut;
                    return netTcpBinding;
                case WCFBindingType.wsHttpBinding:
                    WSHttpBinding wsHttpBinding = new WSHttpBinding()
                    {
                        MaxReceivedMessageSize = 2147483647
                    };
                    wsHttpBinding.SendTimeout = wsHttpBinding.ReceiveTimeout = wcfTimeOut;
                    return wsHttpBinding;
                // Unknown values, such as an int cast to the enum, get net.tcp to match the
                // fallback in GetWCFAddressMark.
                default:
                    NetTcpBinding netTcpBind = new NetTcpBinding()
                    {
                        MaxReceivedMessageSize = 2147483647
                    };
                    netTcpBind.SendTimeout = netTcpBind.ReceiveTimeout = wcfTimeOut;
                    return netTcpBind;
            }
        }        
    }
}
