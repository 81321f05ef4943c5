/*
 * Lists the available label names and submits labels for printing. The requests go under a "print"
 * path captured from "BaseUrl" when the provider is constructed. Both methods let any HTTP status
 * through Flurl and pass the response to HandleFlurlResponseExceptions before reading JSON from
 * it.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Api.Entities;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Helpers;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Printing.Interface;
using Belnolio.Figurator.Libs.Shared.Features.Printing.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Printing
{
    public class PrintProvider : EntityProvider<PrintLabel>, IPrintProvider
    {
        public PrintProvider()
        {
            EntityPath = Url.Combine(CustomContext.Get<string>("BaseUrl"), "belnolio", "print");
        }

        public async Task<List<string>> GetListAsync()
        {
            // The inner await yields the raw response, and AllowAnyHttpStatus keeps Flurl from
            // throwing on its status. The outer await runs HandleFlurlResponseExceptions on that
            // response, and only then is the body read.
            var response = await (await EntityPath
                .AppendPathSegments("labels")
                .AllowAnyHttpStatus()
                .GetAsync())
                .HandleFlurlResponseExceptions();

            return await response.GetJsonAsync<List<string>>();
        }

        /// <summary>
        /// POSTs the label as JSON to print/label, the singular path unlike the listing's "labels",
        /// and deserializes the label returned in the response.
        /// </summary>
        public async Task<PrintLabel> PostAsync(PrintLabel label)
        {
            var response = await (await EntityPath
                .AppendPathSegments("label")
                .AllowAnyHttpStatus()
                .PostJsonAsync(label))
                .HandleFlurlResponseExceptions();

            return await response.GetJsonAsync<PrintLabel>();
        }
    }
}
