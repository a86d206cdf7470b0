/*
 * Checks the string helpers that turn PascalCase into kebab-case and back, and that turn a member
 * path into a spaced title taken from its last segment.
 */
using Kendo.Mvc.Extensions;
using Xunit;

public class StringExtensionsTests
{
    /// <summary>
    /// Input already in kebab-case passes through unchanged, and a run of capitals such as XML
    /// stays together as one lowercase word.
    /// </summary>
    [Theory]
    [InlineData("ArrowLeft", "arrow-left")]
    [InlineData("arrow-left", "arrow-left")]
    [InlineData("FileXML", "file-xml")]
    public void PascalCaseToKebabCase(string input, string expected)
    {
        Assert.Equal(expected, input.PascalCaseToKebabCase());
    }

    [Fact]
    public void KebabCaseToPascalCase_TurnsAnIconNameBack()
    {
        Assert.Equal("ArrowLeft", "arrow-left".KebabCaseToPascalCase());
        Assert.Equal("Plus", "plus".KebabCaseToPascalCase());
    }

    [Fact]
    public void AsTitle_SplitsTheLastMemberOfAPath()
    {
        Assert.Equal("Unit Price", "Product.UnitPrice".AsTitle());
        Assert.Equal("Name", "Name".AsTitle());
    }
}
