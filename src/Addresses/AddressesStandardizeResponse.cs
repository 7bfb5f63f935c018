/*
 * Pairs an address with its coordinates; Newtonsoft.Json binds the lowercase "address" and
 * "coordinates" JSON keys to the two properties.
 */
using Newtonsoft.Json; 
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;  

namespace ZentaRex.Application.Shared.ZentaRex.Dto.Addresses 
{     
    public class AddressesStandardizeResponse    
    {        
        [JsonProperty("address")] 
        public Address Address { get; set; } 
        
        [JsonProperty("coordinates")] 
        public Coordinates Coordinates { get; set; }    
    } 
} 
