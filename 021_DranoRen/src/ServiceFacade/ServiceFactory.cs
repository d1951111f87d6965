/*
 * Builds the client proxy for the remote ServerFace service from NetManager.M_ServerUri. It strips
 * the scheme and slashes, splits the host from the port, and hands both to WCFManager with
 * basicHttpBinding.
 */
using System;
using System.Text;
using DranoRen.WCFContract;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.IO;
using System.ServiceModel.Description;

namespace DranoRen.ServiceFacade
{
    public class ServiceFactory : IServiceFactory
    {

        private const string FILENAME = "LoggerTest.txt";

        /// <summary>
        /// 创建服务
        /// </summary>
        /// <returns></returns>
        public IServerFace CreateServerFace()
        {
            string server = NetManager.M_ServerUri.Replace("http://", "").Replace("/", "");
            string str = server;

            string[] str1;
            char[] chArr = new char[]{':'};
            str1 = str.Split(chArr);
            // Fewer than two parts means no port was given; an empty ServerUri yields one empty
            // part and also lands here.
            if(str1.Length<2)
            {
                throw new Exception("创建远程链接失败。WCFManager.Client.CreatRemoteObject<IServerFace>");
            }

            // Convert.ToInt32 throws FormatException if the text after the colon is not a number.
            IServerFace serverface = WCFManager.Client.CreatRemoteObject<IServerFace>(WCFManager.WCFBindingType.basicHttpBinding, str1[0].Trim(), Convert.ToInt32(str1[1])
                , "ServerFace", new TimeSpan(5), null);
            return serverface;
        }

        /// <summary>
        /// Appends one timestamped entry per call, in UTF-16, to a file at the root of drive C. Any
        /// error is swallowed, so logging never throws to the caller.
        /// </summary>
        private void Write(string errormessage)
        {
            try
            {
                string file = "C:\\" + FILENAME;
                StreamWriter sw = new StreamWriter(file, true, System.Text.Encoding.Unicode);
                sw.WriteLine("时间：" + DateTime.Now + "\n" + errormessage);
                sw.Close();
            }
            catch { }
        }
    }
}
