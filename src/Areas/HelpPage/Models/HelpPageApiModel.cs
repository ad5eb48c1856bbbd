/*
 * Data handed to the help view for one API: its description, its flattened parameter rows, and the
 * samples matching its media types, each paired with that media type.
 */
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Web.Http.Description;
using HuntSmart.Areas.HelpPage.ModelDescriptions;

namespace HuntSmart.Areas.HelpPage.Models
{
    public class HelpPageApiModel
    {
        public ApiDescription ApiDescription { get; set; }

        public IList<ParameterDescription> Parameters { get; set; }

        public IList<KeyValuePair<MediaTypeHeaderValue, object>> Samples { get; set; }
    }
}
