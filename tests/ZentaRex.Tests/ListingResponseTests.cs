/*
 * Tests ListingResponse's date views: each Unix-seconds property reads back as a UTC DateTime
 * equal to the expected instant, LastUpdated with Kind Utc, OffMarketDate null once its seconds
 * are zero, and PreviousPriceDate null until its seconds are set.
 */
using Xunit;
using ZentaRex.Application.Shared.ZentaRex.Dto;

namespace ZentaRex.Tests
{
    public class ListingResponseTests
    {
        [Fact]
        public void DateViews_AreTheUtcDatesOfTheUnixSeconds_AndNullForZero()
        {
            var expected = new DateTime(2020, 9, 13, 12, 26, 40, DateTimeKind.Utc);
            var listing = new ListingResponse { LastUpdatedUnix = 1600000000, OffMarketDateUnix = 1600000000 };

            Assert.Equal(expected, listing.LastUpdated);
            Assert.Equal(DateTimeKind.Utc, listing.LastUpdated.Kind);
            Assert.Equal(expected, listing.OffMarketDate);
            Assert.Null(listing.PreviousPriceDate);

            listing.OffMarketDateUnix = 0;
            listing.PreviousPriceDateUnix = 1600000000;
            Assert.Null(listing.OffMarketDate);
            Assert.Equal(expected, listing.PreviousPriceDate);
        }
    }
}
