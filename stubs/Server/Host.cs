// Stand-in for the maker's service: the sign-in web API and IServerFace, both on 127.0.0.1 at one port.
using System;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;
using DranoRen;
using DranoRen.WCFContract;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VALVAFENServer;

namespace StandInServer
{
    public class Host : IDisposable
    {
        /// <summary>
        /// The path of the sign-in post; the service answers under /ServerFace (the name that
        /// DranoRen's ServiceFactory puts after the address).
        /// </summary>
        public const string LogonPath = "/api/logon/";

        private readonly UserStore users;
        private readonly ServiceHost serviceHost;
        private readonly HttpListener listener = new HttpListener();

        public Host(int port, string folder)
        {
            users = new UserStore(folder);
            string address = "http://127.0.0.1:" + port;
            serviceHost = new ServiceHost(new ServerFace(users, folder), new Uri(address));
            BasicHttpBinding binding = (BasicHttpBinding)WCFManager.creatBinding(WCFManager.WCFBindingType.basicHttpBinding);
            // Exact: the service listens on 127.0.0.1 alone, beside the sign-in listener on the same port.
            binding.HostNameComparisonMode = HostNameComparisonMode.Exact;
            serviceHost.AddServiceEndpoint(typeof(IServerFace), binding, "serverface");
            // No help page: it would listen on every address of the port.
            serviceHost.Description.Behaviors.Find<ServiceDebugBehavior>().HttpHelpPageEnabled = false;
            listener.Prefixes.Add(address + LogonPath);
        }

        public void Start()
        {
            serviceHost.Open();
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                Answer(context);
            }
        }

        /// <summary>
        /// Answers {"loginName":..,"loginPwd":..} with a LogonResult: loginStatus "0" for a user
        /// of the users file with that password, "1" otherwise.
        /// </summary>
        private void Answer(HttpListenerContext context)
        {
            LogonResult result = new LogonResult();
            try
            {
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                JObject request = JObject.Parse(body);
                string name = (string)request["loginName"];
                if (users.CheckPassword(name, (string)request["loginPwd"]))
                {
                    result.loginStatus = "0";
                    result.msg = "signed in";
                    result.selectpersonId = name;
                    result.SelectpersonName = name;
                }
                else
                {
                    result.loginStatus = "1";
                    result.msg = "wrong user name or password";
                }
                result.statusCode = 200;
            }
            catch (JsonException)
            {
                context.Response.StatusCode = 400;
                context.Response.Close();
                return;
            }
            byte[] answer = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(result));
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = answer.Length;
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
            serviceHost.Close();
        }
    }
}
