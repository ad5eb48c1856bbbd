/*
 * Sample Web API controller marked [Authorize], so unauthenticated callers are turned away before
 * any action runs. Its reads return fixed strings and its write actions do nothing.
 */
using System.Collections.Generic;
using System.Web.Http;

namespace HuntSmart.Controllers
{
    [Authorize]
    public class ValuesController : ApiController
    {
        // GET: api/Values
        public IEnumerable<string> Get()
        {
            return new string[] { "value1", "value2" };
        }

        // GET: api/Values/5
        public string Get(int id)
        {
            return "value";
        }

        // POST: api/Values
        public void Post([FromBody]string value)
        {
        }

        // PUT: api/Values/5
        public void Put(int id, [FromBody]string value)
        {
        }

        // DELETE: api/Values/5
        public void Delete(int id)
        {
        }
    }
}
