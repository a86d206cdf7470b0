/*
 * Drives nested ChainOfThought tag helpers through TagHelperRunner to show how a collection tag
 * gathers its item tags for the widget and how a template tag passes its inner HTML up as a
 * string. It then scans the library assembly by reflection for tag helpers that Razor could not
 * bind together on one element.
 */
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Child tags hand themselves to their parents through the context items: a widget tag, a
    /// collection tag and its item tags.
    /// </summary>
    public class TagHelperChildBaseTests
    {
        [Fact]
        public async Task Collection_items_reach_the_widget_in_markup_order_and_child_tags_render_nothing()
        {
            // Three levels: the widget, a thoughts collection, and two thought items whose Label
            // values must appear in the same order in the thoughts array.
            var tree = new TagHelperRunner
            {
                Helper = new ChainOfThoughtTagHelper(new KendoHtmlGenerator()) { ViewContext = TagHelperRunner.NewViewContext(), Name = "steps" },
                Tag = "kendo-chainofthought",
                Children = new[]
                {
                    new TagHelperRunner
                    {
                        Helper = new ChainOfThoughtThoughtsTagHelper(),
                        Tag = "thoughts",
                        Children = new[]
                        {
                            new TagHelperRunner { Helper = new ChainOfThoughtThoughtTagHelper { Label = "first" }, Tag = "thought" },
                            new TagHelperRunner { Helper = new ChainOfThoughtThoughtTagHelper { Label = "second" }, Tag = "thought" }
                        }
                    }
                }
            };

            // Only the widget's div and script come out; the thoughts and thought tags add no
            // markup of their own.
            Assert.Equal(
                "<div id=\"steps\" name=\"steps\"></div>" +
                "<script>kendo.syncReady(function(){jQuery(\"#steps\").kendoChainOfThought(" +
                "{\"thoughts\":[{\"label\":\"first\"},{\"label\":\"second\"}]});});</script>",
                await tree.Run());
        }

        [Fact]
        public async Task A_template_tag_hands_its_content_as_a_template_string_to_the_nearest_template_component()
        {
            var tree = new TagHelperRunner
            {
                Helper = new ChainOfThoughtTagHelper(new KendoHtmlGenerator()) { ViewContext = TagHelperRunner.NewViewContext(), Name = "steps" },
                Tag = "kendo-chainofthought",
                Children = new[] { new TagHelperRunner { Helper = new TemplateTagHelper(), Tag = "thought-template", Html = "<b>#= label #</b>" } }
            };

            Assert.Contains("{\"thoughtTemplate\":\"\\u003cb\\u003e#= label #\\u003c/b\\u003e\"}", await tree.Run());
        }

        [Fact]
        public void Tags_that_share_an_element_and_parent_expect_one_tag_structure()
        {
            // Razor refuses a view where two tag helpers bound to one element expect different structures.
            var conflicts = typeof(TagHelperBase).Assembly.GetTypes()
                .SelectMany(type => type.GetCustomAttributes(typeof(HtmlTargetElementAttribute), false).Cast<HtmlTargetElementAttribute>())
                .Where(target => target.TagStructure != TagStructure.Unspecified)
                .GroupBy(target => target.Tag + " in " + target.ParentTag)
                .Where(group => group.Select(target => target.TagStructure).Distinct().Count() > 1)
                .Select(group => group.Key);

            // Each HtmlTargetElement with a set TagStructure is keyed by tag and parent tag, and
            // any key that carries more than one distinct structure is reported by that key.
            Assert.Empty(conflicts);
        }

        [Fact]
        public void Tags_that_share_an_element_and_parent_bind_an_attribute_with_one_type()
        {
            // Razor writes one value for an attribute that several tag helpers bind: as text for a string, as code otherwise.
            var conflicts = typeof(TagHelperBase).Assembly.GetTypes()
                .SelectMany(type => type.GetCustomAttributes(typeof(HtmlTargetElementAttribute), false).Cast<HtmlTargetElementAttribute>()
                    .SelectMany(target => type.GetProperties().Where(property => property.CanWrite && property.GetCustomAttributes(typeof(HtmlAttributeNotBoundAttribute), true).Length == 0)
                        .Select(property => new { Key = target.Tag + " in " + target.ParentTag + ": " + property.Name, property.PropertyType })))
                .GroupBy(binding => binding.Key)
                .Where(group => group.Select(binding => binding.PropertyType == typeof(string)).Distinct().Count() > 1)
                .Select(group => group.Key);

            // Keys are tag, parent tag and property name over every writable property without
            // HtmlAttributeNotBound; a key fails only when some of its properties are strings and
            // some are not, so an int and a bool under one key pass.
            Assert.Empty(conflicts);
        }
    }
}
