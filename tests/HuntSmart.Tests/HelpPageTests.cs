/*
 * Tests the help pages against the test's configuration: the index list, looking up an API by its
 * friendly id with fallback to the index, parameter flattening, and media-type samples.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Web.Http.Description;
using System.Web.Mvc;
using HuntSmart.Areas.HelpPage;
using HuntSmart.Areas.HelpPage.Controllers;
using HuntSmart.Areas.HelpPage.Models;
using Xunit;

namespace HuntSmart.Tests
{
    public class HelpPageTests : ApiTest
    {
        /// <summary>
        /// Space-separated so it reads as the expected parameter list; Page turns the spaces into
        /// underscores to build the friendly id of PostUserReviews.
        /// </summary>
        const string ReviewParameters = "user_id Review_Id Review_UserId Review_CompanyId Review_Time Review_UserPrivacyStatus Review_CRating Review_Feedback";

        object Page(string apiId = "POST-api-UserServices-PostUserReviews_" + ReviewParameters)
        {
            // Calls the controller directly and returns its view model; an unknown id gives the
            // index's model instead.
            return ((ViewResult)new HelpController(Config).Api(apiId.Replace(' ', '_'))).ViewData.Model;
        }

        [Fact]
        public void IndexListsEveryApiWithALinkToItsPage()
        {
            var apis = (IEnumerable<ApiDescription>)((ViewResult)new HelpController(Config).Index()).ViewData.Model;
            var api = apis.Single(a => a.RelativePath == "api/UserServices/GetAllUsers");
            // Round trip: the id produced by GetFriendlyId must find the very same description
            // object.
            Assert.Same(api, ((HelpPageApiModel)Page(api.GetFriendlyId())).ApiDescription);
            // The unknown id falls back to Index, whose model is expected to be the same
            // collection object returned before.
            Assert.Same(apis, Page("GET-api-Nothing"));
        }

        [Fact]
        public void ApiPageShowsTheParametersOfAComplexTypeFromTheUri()
        {
            // user_id comes first as a simple parameter; then the Review bound from the URI is
            // expected to expand into its properties in declaration order.
            Assert.Equal(ReviewParameters, string.Join(" ", ((HelpPageApiModel)Page()).Parameters.Select(p => p.Name)));
        }

        [Fact]
        public void ApiPageShowsTheSamplesOfTheMediaTypesItSupports()
        {
            // Exactly one sample must match this API's formatters, and it must be the JSON sample
            // set here.
            HelpPageConfig.Register(Config);
            Config.SetSampleForMediaType(new TextSample("true"), new MediaTypeHeaderValue("application/json"));
            var sample = ((HelpPageApiModel)Page()).Samples.Single();
            Assert.Equal("application/json", sample.Key.MediaType);
            Assert.Equal("true", sample.Value.ToString());
        }
    }
}
