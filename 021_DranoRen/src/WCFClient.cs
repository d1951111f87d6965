/*
 * Creates WCF client proxies, either from a named configuration endpoint or from a binding and
 * address built through WCFManager. The address path keeps the latest factory and proxy per
 * lowercased endpoint in static dictionaries shared by every instance. It closes an open factory
 * before replacing it, and uses a duplex factory when a callback object is given. Errors in the
 * configuration path are appended to a log file instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using System.ServiceModel; 
using System.ServiceModel.Channels;
using DranoRen.WCFContract; 
using System.Data.SqlClient;

namespace DranoRen
{
    public class WCFClient
    {
        /// <summary>
        /// Log file name; Write places it at the root of the C drive.
        /// </summary>
        private const string FILENAME = @"LoggerTest.txt";
        /// <summary>
        /// Reads binding and address from the configuration entry with this name; on any exception
        /// it logs the error and returns default(T), which is null for interface types, so callers
        /// must check the result.
        /// </summary>
        public T CreatRemoteObject<T>(string endpointConfigurationName)
        {
            try
            {
                ChannelFactory<T> factory = new ChannelFactory<T>(endpointConfigurationName);
                T faceproxy = factory.CreateChannel();
                return faceproxy;
            }
            catch (Exception ex )
            {

                Write(ex.ToString());
                return default(T);
            }
           
        }
        //接口， endpoint, bindingtype, WCF地址  , 地址标志  , 超时  ,回调类
        static Dictionary<string, ChannelFactory> channelFactories = new Dictionary<string, ChannelFactory>();//用于缓存
        static Dictionary<string, object> channelProxys = new Dictionary<string, object>();//用于缓存

        /// <summary>
        /// 该方法用于获取WCF代理对象
        ///  /// </summary>
        /// <typeparam name="T">服务接口的类型</typeparam>
        /// <param name="bindingType">绑定类型</param>
        /// <param name="ip">终结点(IP)</param>
        /// <param name="port">端口号</param>
        /// <param name="mark">服务标志（自定义机器标志）</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="callback">回调对象 （对于提供双工服务的绑定如TcpNet Binding）</param>
        /// <returns></returns>
        public T CreatRemoteObject<T>(WCFManager.WCFBindingType bindingType, string ip, int port, string mark, TimeSpan timeout, object callback)
        {
            //最终的地址为： tcp://localhost:6010 ，比如：关键字+IP地址:端口号
            Binding binding = WCFManager.creatBinding(bindingType);//绑定方式
           //最终地址
            string endpoint =string.Format("{0}://{1}:{2}",WCFManager.GetWCFAddressMark(bindingType),ip,port)+@"/"+mark;
            endpoint = endpoint.ToLower().Trim();

            ChannelFactory<T> factory;//通道工厂 创造通道的工厂
            T proxy;
            if (channelFactories.ContainsKey(endpoint))
            {
                // An open factory for the same endpoint is closed before a new one replaces it;
                // close errors are ignored so they cannot stop creation.
                if (channelFactories[endpoint].State == CommunicationState.Opened)
                {
                    try
                    {
                        channelFactories[endpoint].Close();
                    }
                    catch { }
                }
            }
            if (callback == null)
            {
                factory = new ChannelFactory<T>(binding,endpoint);
                proxy = factory.CreateChannel();
                channelFactories[endpoint] = factory;
                channelProxys[endpoint] = proxy;
                return proxy;
            }
            else
            {
                // The callback is wrapped in an InstanceContext so the service can call methods on
                // it over the duplex channel.
                var instanceContext = new InstanceContext(callback);
                var dcf = new DuplexChannelFactory<T>(instanceContext, binding, endpoint);
                proxy = dcf.CreateChannel();
                channelFactories[endpoint] = dcf;
                channelProxys[endpoint] = proxy;
                return proxy;
            }
        }
        /// <summary>
        /// Appends the timestamped message in UTF-16 and swallows every failure so logging never
        /// throws to the caller.
        /// </summary>
        private void Write(string errormessage)
        {
            try
            {
                string AppAddress = @"C:\" + FILENAME;
                StreamWriter sw = new StreamWriter(AppAddress, true, System.Text.Encoding.Unicode);
                sw.WriteLine("时间：" + DateTime.Now + "\n" + errormessage);
                sw.Close();
            }
            catch { }

        }
    }
}
