/*
 * MVC controller for the help pages: Index lists every API description that Web API's explorer
 * finds, and Api shows one API's model, falling back to that list when the id matches nothing.
 */
using System.Web.Http;
using System.Web.Mvc;

namespace HuntSmart.Areas.HelpPage.Controllers
{
    public class HelpController : Controller
    {
        /// <summary>
        /// Uses the global Web API configuration; tests pass their own configuration through the
        /// other constructor.
        /// </summary>
        public HelpController()
            : this(GlobalConfiguration.Configuration)
        {
        }

        public HelpController(HttpConfiguration config)
        {
            Configuration = config;
        }

        public HttpConfiguration Configuration { get; private set; }

        public ActionResult Index()
        {
            return View("Index", Configuration.Services.GetApiExplorer().ApiDescriptions);
        }

        public ActionResult Api(string apiId)
        {
            var model = Configuration.GetHelpPageApiModel(apiId);
            return model == null ? Index() : View(model);
        }
    }
}
