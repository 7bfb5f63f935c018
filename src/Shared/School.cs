/*
 * Names of the assigned district and of the elementary, middle and high schools, as strings. It is
 * a different type from SchoolDetails in the schools response.
 */
using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;

namespace ZentaRex.Application.Shared.ZentaRex.Dto.Shared
{
  public class School
  {
    [JsonProperty("district")]
    public string District { get; set; }

    [JsonProperty("elementary")]
    public string Elementary { get; set; }

    [JsonProperty("middle")]
    public string Middle { get; set; }

    [JsonProperty("high")]
    public string High { get; set; }
  }
}
