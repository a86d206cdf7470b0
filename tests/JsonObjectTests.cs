/*
 * Checks that a JsonObject subclass emits only the options it sets. It also checks how
 * DefaultJavaScriptSerializer writes the resulting dictionary as script rather than strict JSON:
 * handlers become bare function names or template output, DateTime becomes a Date constructor, and
 * angle brackets are escaped.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Serialization;
using Kendo.Mvc.UI;
using Xunit;

public class JsonObjectTests
{
    private class Sample : JsonObject
    {
        public string Text { get; set; }

        public ClientHandlerDescriptor Click { get; set; }

        /// <summary>
        /// Fills the dictionary that ToJson returns, so a key appears only when its guard passes.
        /// The first test expects an empty result when neither property is set, and a Click whose
        /// HasValue is false is left out as well.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Text != null)
            {
                json["text"] = Text;
            }

            if (Click != null && Click.HasValue())
            {
                json["click"] = Click;
            }
        }
    }

    [Fact]
    public void ToJson_HoldsOnlyTheSetOptions()
    {
        Assert.Empty(new Sample().ToJson());
        Assert.Equal("a", new Sample { Text = "a" }.ToJson()["text"]);
    }

    [Fact]
    public void Serializer_WritesHandlersAsFunctionReferencesAndDatesAsDates()
    {
        var options = new Sample
        {
            Text = "</script>",
            Click = new ClientHandlerDescriptor { HandlerName = "onClick" }
        }.ToJson();
        // Added after ToJson, so the serializer meets a raw DateTime. The expected output writes
        // the month one lower because JavaScript Date months count from zero, and it appends a
        // zero millisecond argument.
        options["start"] = new DateTime(2024, 1, 31, 8, 5, 0);

        var script = new DefaultJavaScriptSerializer().Serialize(options);

        Assert.Equal("{\"text\":\"\\u003c/script\\u003e\",\"click\":onClick,\"start\":new Date(2024,0,31,8,5,0,0)}", script);
    }

    [Fact]
    public void Serializer_WritesTheOutputOfATemplateDelegate()
    {
        var handler = new ClientHandlerDescriptor { TemplateDelegate = _ => "function(e) { }" };

        Assert.Equal("{\"h\":function(e) { }}", new DefaultJavaScriptSerializer().Serialize(new Dictionary<string, object> { ["h"] = handler }));
    }
}
