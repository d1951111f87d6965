/*
 * Gathers machine and account details: the first IPv4 address of the local host, the version file
 * name from an update-settings XML, the version read from that file, the registration code, and a
 * public IP and location taken from a web page whose address comes from app settings. It also
 * reports the signed-in user as online or offline to a remote service. Every public method catches
 * its own exceptions and falls back to an empty string or false, and most of them log the failure.
 */
using System;
using System.Data;
using System.Net.Sockets;
using VALVAFEN.Common;
using System.Net;
using System.IO;
using System.Configuration;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 获取本地和服务器公共信息
    /// </summary>
    public class CommonInfo
    {
        /// <summary>
        /// 获得本机IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetLocalIPAddress()
        {
            // Addresses are checked in the order DNS returns them, and the first InterNetwork
            // (IPv4) one wins; IPv6-only hosts, resolution errors and empty lists all yield an
            // empty string.
            try
            {
                IPAddress[] ipAddressesList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

                if (ipAddressesList != null)
                {
                    foreach (IPAddress ipAddress in ipAddressesList)
                    {
                        if (ipAddress.AddressFamily == AddressFamily.InterNetwork)
                        {
                            return ipAddress.ToString();
                        }
                    }
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("CommonInfo获取系统IP地址的过程出错,GetLocalIPAddress()." + ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取本地Version文件名称
        /// </summary>
        /// <returns></returns>
        public static string GetLocalVersionFile()
        {
            try
            {
                // Both paths are relative, so they resolve against the process's current directory
                // rather than the executable's folder.
                string filePath = @"xml\UpdateConfig\GRUpdateSetting.xml";
                string schemaPath = @"xml\UpdateConfig\GRUpdateSettingSchema.xml";
                string field_key = "key";
                string field_value = "value";

                DataTable data = new DataTable();
                if (File.Exists(filePath) && File.Exists(schemaPath))
                {
                    // The schema is loaded before the data so the table has its columns defined
                    // when the rows are read.
                    data.ReadXmlSchema(schemaPath);
                    data.ReadXml(filePath);

                    if (data.Rows.Count > 0)
                    {
                        // Returns the value of the first row whose key is LocalVersionFileName; if
                        // rows exist but none matches, indexing [0] throws and the catch returns
                        // an empty string.
                        return data.Select(field_key + "='LocalVersionFileName'")[0][field_value].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("CommonInfo获取系统IP地址的过程出错,GetLocalVersionFile()." + ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取本地软件版本
        /// </summary>
        /// <returns></returns>
        public static string GetLocalVersion()
        {
            try
            {
                // GetLocalVersionFile rereads the settings XML on every call, three times in this
                // method; an empty name fails File.Exists and leads to an empty string.
                if (File.Exists(GetLocalVersionFile()) && File.Exists(GetLocalVersionFile()))
                {
                    StreamReader reader = new StreamReader(GetLocalVersionFile());
                    // Only the first line is used: "1.2.3" returns "1.2.3", but "v1.2" fails to
                    // parse, leaves versionCommon null, makes ToString throw, and the catch
                    // returns an empty string.
                    string version = reader.ReadLine();
                    Version versionCommon;
                    Version.TryParse(version, out versionCommon);
                    reader.Close();
                    reader = null;
                    return versionCommon.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("CommonInfo获取系统IP地址的过程出错,GetLocalVersionFile()." + ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取本地软件注册号
        /// </summary>
        /// <returns></returns>
        public static string GetLocalRegisteredNum()
        {
            try
            {
                // Any exception from the settings lookup becomes an empty string, so an empty
                // result covers both a missing code and a failure.
                string regNum = VALVAFEN.Common.LocalSetting.GetRegCode();
                return regNum;
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("CommonInfo获取系统IP地址的过程出错,GetLocalRegisteredNum()." + ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 更新软件用户状态
        /// </summary>
        /// <param name="states"></param>
        /// <returns></returns>
        public static bool UpdateSoftwareUserState(bool states)
        {
            try
            {
                bool bln = false;
                // No service call is made unless a user is signed in with a non-blank name; that
                // case returns false, the same as a failed call.
                if (DranoRen.ServiceFacade.UserBase.User == null || string.IsNullOrWhiteSpace(DranoRen.ServiceFacade.UserBase.User.UserName))
                {
                    return bln;
                }
                // true maps to the Online state and false to Offline, each sent as its integer
                // value; the method returns whatever the service reports.
                if (states)
                {
                    bln = DranoRen.ServiceFacade.ServiceBase.Face.UpdateUserState(DranoRen.ServiceFacade.UserBase.User.UserName, (int)DranoRen.ServiceFacade.UserState.Online);
                }
                else
                {
                    bln = DranoRen.ServiceFacade.ServiceBase.Face.UpdateUserState(DranoRen.ServiceFacade.UserBase.User.UserName, (int)DranoRen.ServiceFacade.UserState.Offline);
                }
                return bln;
            }
            catch (System.ServiceModel.EndpointNotFoundException ex)
            {
                Logger.Write("FrmLogon账号登录有误,kbOK_Click()." + ex.ToString());
                return false;
            }
            catch (Exception ex)
            {
                Logger.Write("更新用户当前状态至服务器,CommonInfo.UpdateSoftwareUserState()." + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 获得真实IP
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strAddr"></param>
        /// <returns></returns>
        public static bool GetRealIPByWeb(out string strIP, out string strAddr)
        {
            // Both out parameters start empty so they are assigned on every return path, including
            // the catch.
            strIP = "";
            strAddr = "";
            try
            {
                string WebUri = GetIPAddrWebUri();     //获取指定网址   
                // When the WebUri setting is absent the address is null, the Uri constructor
                // throws, and the method ends in false.
                Uri RealUri = new Uri(WebUri);     //创建一个uri的实例   
                WebRequest wbReq = WebRequest.Create(RealUri);     //创建一个请求,如果链接不上，此处可能是瓶颈
                Stream s = wbReq.GetResponse().GetResponseStream();  //从上面的请求中获取响应结果。   
                if (s != null)  //如果反馈正常     
                {
                    //获取响应结果的流  

                    StreamReader sr = new StreamReader(s, System.Text.Encoding.Default);
                    // The whole body is read with the platform default encoding and then parsed;
                    // if the location parse throws after the IP was found, the method returns
                    // false with strIP already filled.
                    string all = sr.ReadToEnd();   //读取所有结果。     
                    strIP = GetIPForIP(all);
                    strAddr = GetAddrForIP(all);
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 得到IP地址
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        private static string GetAddrForIP(string txt)
        {
            string temp = "";
            // Copies characters from three positions past the start of 来自 up to the next '<'. If
            // the marker is missing, IndexOf gives -1 and scanning starts at index 2; if no '<'
            // follows, Substring runs past the end and throws.
            int index = txt.IndexOf("来自");
            index += 3;
            while ("<" != txt.Substring(index, 1))
            {
                temp += txt.Substring(index, 1);
                index++;
            }
            return temp;
        }
        /// <summary>
        /// 得到IP
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        private static string GetIPForIP(string txt)
        {
            string temp = "";
            // Skips the five-character marker plus two more characters (index + 7), then copies up
            // to the next ']'; a missing marker or terminator behaves as in GetAddrForIP.
            int index = txt.IndexOf("您的IP是");
            index += 7;
            while ("]" != txt.Substring(index, 1))
            {
                temp += txt.Substring(index, 1);
                index++;
            }
            return temp;
        }
        /// <summary>
        /// 获取指定的IP获取网址
        /// </summary>
        /// <returns></returns>
        private static string GetIPAddrWebUri()
        {
            string weburi = string.Empty;
            try
            {
                // AppSettings returns null for a missing key rather than throwing, so the null is
                // passed on to GetRealIPByWeb.
                weburi = ConfigurationManager.AppSettings["WebUri"];
                    return weburi;
            }
            catch (Exception)
            {
                return weburi;
            }
        }
    }
}
