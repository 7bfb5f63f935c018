using Newtonsoft.Json;

namespace ZentaRex.Application.Shared.SlipStream.Dto
{
    /// <summary>
    /// The envelope of every answer of the remote data service.
    /// </summary>
    public class ApiResponse<T>
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("result")]
        public T Result { get; set; }
    }
}
