/*
 * Bundles four trend responses into one object. Three of them share the AreaTrendsResponse type,
 * and no JSON names are set here.
 */
namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
  public class GetMarketTrendsDto
  {
    public AreaTrendStatsResponse AreaTrendStats { get; set; }
    public AreaTrendsResponse AreaTrendPricesAndSales { get; set; }
    public AreaTrendsResponse AreaTrendsDaysOnMarket { get; set; }
    public AreaTrendsResponse AreaTrendsDaysOfInventory { get; set; }
    
  }
}
