/*
 * One open house entry. Its date, startTime and endTime stay as raw strings, so any parsing or
 * time zone handling has to happen in the code that reads them.
 */
using System;

using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;
using Newtonsoft.Json;

namespace ZentaRex.Application.Shared.ZentaRex.Dto.Shared
{
    public class OpenHouse
    {
        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("endTime")]
        public string EndTime { get; set; }

        [JsonProperty("startTime")]
        public string StartTime { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }
}
