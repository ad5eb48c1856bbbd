/*
 * Base for the API tests, giving each test its own Web API configuration, a client that calls it
 * without a network, and a database built from HuntSmart.sql in a new temp folder. xUnit makes a
 * new instance for each test, so this constructor runs before every test. DataDirectory is set for
 * the whole AppDomain, which is why the assembly attribute turns off parallel test runs.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Web.Http;
using HuntSmart.Models;
using Newtonsoft.Json.Linq;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace HuntSmart.Tests
{
    // The Web API as WebApiConfig joins it, in memory, on a fresh database.
    public abstract class ApiTest
    {
        protected readonly HttpConfiguration Config = new HttpConfiguration();
        protected readonly HttpClient Client;

        protected ApiTest()
        {
            WebApiConfig.Register(Config);
            // The trailing slash matters: relative paths resolve under api/, so Values becomes
            // api/Values; without the slash the api segment would be replaced.
            Client = new HttpClient(new HttpServer(Config)) { BaseAddress = new Uri("http://localhost/api/") };
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // Each test points DataDirectory at its own empty folder, so no data carries over
            // between tests.
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            // Builds the schema by running the whole script as one command.
            new HuntSmartEntities1().Database.ExecuteSqlCommand(File.ReadAllText("HuntSmart.sql"));
        }

        protected JToken Call(string url, object body = null)
        {
            // Sends a GET when there is no body and a JSON POST when there is one; .Result blocks
            // until the in-memory server answers.
            var response = body == null ? Client.GetAsync(url).Result : Client.PostAsJsonAsync(url, body).Result;
            // A non-success status throws here and fails the test; any JSON body is parsed,
            // including a bare true or null.
            return JToken.Parse(response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result);
        }
    }
}
