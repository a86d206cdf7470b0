/*
 * Pins LocalizationHelper's rules. A supported two-letter code maps to a full culture, matching
 * ignores case, and the default code is en. An unsupported code fails IsValidLanguageCode and
 * makes GetCultureInfo throw NotSupportedException with a message naming the code.
 */
using System;
using KendoMVCWrappers.Controllers;
using Xunit;

public class LocalizationHelperTests
{
    [Fact]
    public void A_listed_code_is_valid_and_gives_its_culture()
    {
        Assert.True(LocalizationHelper.IsValidLanguageCode("de"));
        Assert.Equal("de-DE", LocalizationHelper.GetCultureInfo("de").Name);
        Assert.Equal("en", LocalizationHelper.GetDefaultLanguageCode());
    }

    [Fact]
    public void Upper_case_is_the_same_code()
    {
        Assert.True(LocalizationHelper.IsValidLanguageCode("EN"));
        Assert.Equal("en-US", LocalizationHelper.GetCultureInfo("EN").Name);
    }

    [Fact]
    public void An_unlisted_code_is_not_supported()
    {
        Assert.False(LocalizationHelper.IsValidLanguageCode("fr"));
        var error = Assert.Throws<NotSupportedException>(() => LocalizationHelper.GetCultureInfo("fr"));
        Assert.Equal("Language 'fr' not supported", error.Message);
    }
}
