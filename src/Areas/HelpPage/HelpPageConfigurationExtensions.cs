/*
 * Extension methods on HttpConfiguration that keep media-type samples and build the model for one
 * API's help page. The samples live in one dictionary stored in config.Properties, so setting and
 * reading share it for as long as that configuration lives. The page model is built from the API
 * found by its friendly id, its parameters flattened through ParameterDescription.Create, and the
 * samples its formatters can handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Web.Http;
using HuntSmart.Areas.HelpPage.ModelDescriptions;
using HuntSmart.Areas.HelpPage.Models;

namespace HuntSmart.Areas.HelpPage
{
    public static class HelpPageConfigurationExtensions
    {
        public static void SetSampleForMediaType(this HttpConfiguration config, object sample, MediaTypeHeaderValue mediaType)
        {
            // The indexer replaces any sample already set for an equal media type, because
            // MediaTypeHeaderValue compares by value.
            config.GetSamples()[mediaType] = sample;
        }

        public static IDictionary<MediaTypeHeaderValue, object> GetSamples(this HttpConfiguration config)
        {
            // GetOrAdd creates the dictionary on first use only, keyed by the TextSample type.
            return (IDictionary<MediaTypeHeaderValue, object>)config.Properties.GetOrAdd(typeof(TextSample), k => new Dictionary<MediaTypeHeaderValue, object>());
        }

        public static HelpPageApiModel GetHelpPageApiModel(this HttpConfiguration config, string apiDescriptionId)
        {
            var api = config.Services.GetApiExplorer().ApiDescriptions
                .FirstOrDefault(a => String.Equals(a.GetFriendlyId(), apiDescriptionId, StringComparison.OrdinalIgnoreCase));
            // Null makes HelpController.Api show the index instead.
            if (api == null)
                return null;

            // Request and response formatters may list the same type twice; that is harmless
            // because the filter below walks the samples, so each sample appears at most once.
            var mediaTypes = api.SupportedRequestBodyFormatters.Concat(api.SupportedResponseFormatters).SelectMany(f => f.SupportedMediaTypes).ToList();
            return new HelpPageApiModel
            {
                ApiDescription = api,
                Parameters = api.ParameterDescriptions.SelectMany(ParameterDescription.Create).ToList(),
                Samples = config.GetSamples().Where(s => mediaTypes.Contains(s.Key)).ToList()
            };
        }
    }
}
