/*
 * Sets up Web API's JSON output and two routes, tried in order: api/controller/id when the id is
 * digits or absent, otherwise api/controller/action/id.
 */
using System.Web.Http;
using Newtonsoft.Json;

namespace HuntSmart
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Json.NET skips a property whose value leads back to an object it is already writing,
            // such as a skill's User inside that user's UserSkills, instead of throwing.
            config.Formatters.JsonFormatter.SerializerSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;

            // Web API matches this regex against the whole segment, so
            // api/UserServices/GetAllUsers fails here and falls through to ActionApi, while
            // api/Values/5 stays here.
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional },
                constraints: new { id = @"\d*" });

            // This route must stay second; placed first, api/Values/5 would read 5 as an action
            // name.
            config.Routes.MapHttpRoute(
                name: "ActionApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional });
        }
    }
}
