/*
 * Checks the MVC default route and the home page, and checks that the Values API refuses an
 * anonymous request but answers an authenticated one.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Web.Http.Controllers;
using System.Web.Mvc;
using System.Web.Routing;
using HuntSmart.Controllers;
using Xunit;

namespace HuntSmart.Tests
{
    public class ServiceTests : ApiTest
    {
        [Fact]
        public void HomePageAnswersTheHomeViewAtTheRoot()
        {
            // A private RouteCollection keeps the test away from the global RouteTable.
            var routes = new RouteCollection();
            RouteConfig.RegisterRoutes(routes);
            var defaults = ((Route)routes["Default"]).Defaults;
            Assert.Equal("Home", defaults["controller"]);
            Assert.Equal("Index", defaults["action"]);
            Assert.Equal("Home Page", ((ViewResult)new HomeController().Index()).ViewData["Title"]);
        }

        [Fact]
        public void ValuesNeedAnAuthenticatedUser()
        {
            // No principal is set on this request, so the expected answer is 401.
            Assert.Equal(HttpStatusCode.Unauthorized, Client.GetAsync("Values").Result.StatusCode);
            Func<string, string> get = url =>
            {
                var request = new HttpRequestMessage(HttpMethod.Get, url);
                // A GenericIdentity with a non-empty name reports IsAuthenticated as true; no
                // roles are given.
                request.SetRequestContext(new HttpRequestContext { Principal = new GenericPrincipal(new GenericIdentity("ann"), null) });
                // The body is read without checking the status code.
                return Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
            };
            // Values goes through DefaultApi with no id, and Values/5 passes its digits-only id
            // constraint.
            Assert.Equal("[\"value1\",\"value2\"]", get("Values"));
            Assert.Equal("\"value\"", get("Values/5"));
        }
    }
}
