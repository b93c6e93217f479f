/*
 * Checks IPToCountry with xUnit facts: GetCountry turns address text into a country name and
 * reports whether the text parsed, and GetIP picks the client address from server variables.
 */
using System.Collections.Specialized;
using IPToCountryLib;
using Xunit;

public class IPToCountryTests
{
	[Fact]
	public void GetCountryGivesTheCountryOfAnAddress()
	{
		var lib = new IPToCountry();
		string country;
		Assert.True(lib.GetCountry("8.8.8.8", out country));
		Assert.Equal("United States", country);
		Assert.True(lib.GetCountry("1.1.1.1", out country));
		Assert.Equal("Australia", country);
		Assert.True(lib.GetCountry("2a00:1450:4001:82a::200e", out country));
		Assert.Equal("Germany", country);
		// A private address still returns true but with an empty name, so true means the text
		// parsed, not that a country was found.
		Assert.True(lib.GetCountry("10.0.0.1", out country));
		Assert.Equal("", country);
	}

	[Fact]
	public void GetCountryRefusesAnEmptyOrUnparseableText()
	{
		var lib = new IPToCountry();
		string country;
		Assert.False(lib.GetCountry("", out country));
		Assert.Equal("", country);
		Assert.False(lib.GetCountry("not an ip", out country));
		Assert.Equal("", country);
	}

	[Fact]
	public void GetIPTakesTheFirstForwardedAddressBeforeTheRemoteOne()
	{
		var variables = new NameValueCollection { { "REMOTE_ADDR", "198.51.100.2" } };
		Assert.Equal("198.51.100.2", IPToCountry.GetIP(variables));
		// The first comma-separated forwarded entry wins over REMOTE_ADDR.
		variables["HTTP_X_FORWARDED_FOR"] = "203.0.113.7,10.0.0.1";
		Assert.Equal("203.0.113.7", IPToCountry.GetIP(variables));
	}

	[Fact]
	public void GetIPGivesAnEmptyTextWithoutVariables()
	{
		// A null collection yields empty text rather than throwing.
		Assert.Equal("", IPToCountry.GetIP(null));
		Assert.Equal("", IPToCountry.GetIP(new NameValueCollection()));
	}
}
