using System;
using System.Configuration;
using System.Reflection;
using N웹사이트트래픽증가프로그램.ViewModels;
using Xunit;

namespace N웹사이트트래픽증가프로그램.Tests
{
    /// <summary>
    /// Starts the server stand-in at the address of the program's setting, and stops it after.
    /// </summary>
    public class ApiServerFixture : IDisposable
    {
        private readonly ApiServer.ApiServer _server = new ApiServer.ApiServer(ConfigurationManager.AppSettings["ApiServerUrl"]);

        public ApiServerFixture()
        {
            _server.Start();
        }

        public void Dispose()
        {
            _server.Stop();
        }

        /// <summary>
        /// A private field of the sign-up form, where it is the only thing that shows a result.
        /// </summary>
        public static FieldInfo PrivateField(string name)
        {
            return typeof(RegisterViewModel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        public static bool Flag(RegisterViewModel form, string name)
        {
            return (bool)PrivateField(name).GetValue(form);
        }
    }

    [CollectionDefinition("ApiServer")]
    public class ApiServerCollection : ICollectionFixture<ApiServerFixture>
    {
    }
}
