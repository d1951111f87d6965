/*
 * Logs on through a web endpoint by posting the name and password as JSON to
 * WebConfigHelper.LogonUri, then turning the reply body into a LogonResult.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace VALVAFENServer
{
    public class WebAPIHelper : IServerHelper
    {
        public LogonResult Logon(string Name, string Password)
        {
            LogonResult wcfResult = null;
            var jsonToPost = JsonConvert.SerializeObject(new { loginName = Name, loginPwd = Password });
            var content = new StringContent(jsonToPost);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            // Any failure makes the method return null, so callers must check for null. Failures
            // include a network error, a non-success status thrown by EnsureSuccessStatusCode, and
            // unparseable JSON.
            try
            {
                HttpClient httpClient1 = new HttpClient();
                Task<HttpResponseMessage> httpRequestMessage = httpClient1.PostAsync(WebConfigHelper.LogonUri, content);
                httpRequestMessage.Result.EnsureSuccessStatusCode();
                String str = httpRequestMessage.Result.Content.ReadAsStringAsync().Result;
                wcfResult = JsonConvert.DeserializeObject<LogonResult>(str);
            }
            catch
            {
                return null;
            }

            return wcfResult;
        }
    }
}
