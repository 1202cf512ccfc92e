/*
 * Calls the sign-up server at the address of the setting ApiServerUrl. Each call posts JSON and
 * waits for the reply, and returns null when the server can't be reached or fails.
 */
using System;
using System.Configuration;
using System.Net.Http;
using System.Text;
using N웹사이트트래픽증가프로그램.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace N웹사이트트래픽증가프로그램.Helpers
{
    public static class APIHelper
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// resultData is true when the ID is free.
        /// </summary>
        public static RepData CheckedID(string id)
        {
            return Post("checkedId", new { id });
        }

        /// <summary>
        /// resultData is true when the join is registered.
        /// </summary>
        public static RepData ConfirmJoin(string id, string pwd, string pwdConfirm, string name, string phoneNum, string email)
        {
            return Post("join", new { id, pwd, pwdConfirm, name, phoneNum, email });
        }

        /// <summary>
        /// Has the server send a code to the email; resultData is that code.
        /// </summary>
        public static RepData SendCertNum(string email)
        {
            return Post("sendCertNum", new { email });
        }

        /// <summary>
        /// Returns the object holding di_terms and di_personal_information.
        /// </summary>
        public static JObject GetTerm()
        {
            RepData repData = Post("terms", new { });
            return repData == null ? null : repData.resultData as JObject;
        }

        private static RepData Post(string route, object body)
        {
            try
            {
                StringContent content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                HttpResponseMessage response = client.PostAsync(ConfigurationManager.AppSettings["ApiServerUrl"] + route, content).Result;
                if (!response.IsSuccessStatusCode) return null;
                return JsonConvert.DeserializeObject<RepData>(response.Content.ReadAsStringAsync().Result);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
