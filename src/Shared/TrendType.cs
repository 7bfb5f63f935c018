/*
 * Holds one trend key string, bound to the lowercase JSON name "key".
 */
using Newtonsoft.Json;

namespace ZentaRex.Application.Shared.ZentaRex.Dto.Shared 
{     
    public class TrendType    
    {        
        [JsonProperty("key")] 
        public string Key { get; set; }    
    } 
} 
