using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Http.Description;

namespace HuntSmart.Areas.HelpPage
{
    /// <summary>
    /// Use this class to customize the help page.
    /// </summary>
    public static class ApiDescriptionExtensions
    {
        /// <summary>
        /// Gets the friendly identifier for the given <see cref="ApiDescription"/>.
        /// The identifier is unique within the whole application and can always be matched against
        /// the path specified in the action's <see cref="System.Web.Http.Routing.IHttpRoute"/>
        /// assuming there are no '[' or ']' characters in the property names used in a query string when binding a complex type.
        /// </summary>
        /// <param name="description">The <see cref="ApiDescription"/>.</param>
        /// <returns>The friendly identifier.</returns>
        public static string GetFriendlyId(this ApiDescription description)
        {
            // Only the template text is used, so the id changes whenever a route or query key is
            // renamed.
            string path = description.RelativePath;
            string[] urlParts = path.Split('?');
            string localPath = urlParts[0];
            string queryKeyString = null;
            if (urlParts.Length > 1)
            {
                string query = urlParts[1];
                // Only the query keys are kept; their values and placeholders are dropped.
                string[] queryKeys = HttpUtility.ParseQueryString(query).AllKeys;
                queryKeyString = String.Join("_", queryKeys);
            }

            StringBuilder friendlyPath = new StringBuilder();
            // Slashes become dashes and braces are removed, so GET on "api/Values/{id}" gives
            // "GET-api-Values-id".
            friendlyPath.AppendFormat("{0}-{1}", description.HttpMethod.Method, localPath.Replace("/", "-").Replace("{", String.Empty).Replace("}", String.Empty));
            if (queryKeyString != null)
            {
                // Keys are joined with '_' and dots become '-', so "?a.b={x}&c={y}" adds "_a-b_c".
                friendlyPath.AppendFormat("_{0}", queryKeyString.Replace('.', '-'));
            }

            return friendlyPath.ToString();
        }
    }
}
