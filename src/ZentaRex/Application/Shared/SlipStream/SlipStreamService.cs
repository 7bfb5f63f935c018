/*
 * Fetches one path of the remote data service with a blocking GET and parses the body into the
 * success/result envelope. The static HttpClient is shared by all instances.
 */
using System.Collections.Generic;
using System.Net.Http;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using ZentaRex.Application.Shared.SlipStream.Dto;

namespace ZentaRex.Application.Shared.SlipStream
{
    /// <summary>
    /// Sends GET requests to the remote data service at the configured SlipStream:BaseUrl.
    /// </summary>
    public class SlipStreamService : ISlipStreamService
    {
        private static readonly HttpClient Client = new HttpClient();
        private readonly IConfiguration _configuration;

        public SlipStreamService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public ApiResponse<T> CallService<T>(string apiUrlPart, Dictionary<string, string> parameters)
        {
            // Base URL and path are joined by plain concatenation, so with paths like zipcodes/get
            // the base must end in a slash; the parameters are appended as an escaped query
            // string.
            var url = QueryHelpers.AddQueryString(_configuration["SlipStream:BaseUrl"] + apiUrlPart, parameters);
            var body = Client.GetStringAsync(url).GetAwaiter().GetResult();
            return JsonConvert.DeserializeObject<ApiResponse<T>>(body);
        }
    }
}
