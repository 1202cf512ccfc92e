using System;
using System.Configuration;
using System.Reflection;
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
        /// Reads a private ok flag, where it is the only thing that shows a check's result.
        /// </summary>
        public static bool Flag(object viewModel, string name)
        {
            return (bool)viewModel.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewModel);
        }
    }

    [CollectionDefinition("ApiServer")]
    public class ApiServerCollection : ICollectionFixture<ApiServerFixture>
    {
    }
}
