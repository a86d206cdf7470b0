/*
 * Renders the diagram, map, org chart, code and sankey tag helpers with their child tags through
 * TagHelperRunner trees. The result is compared with the element and initialization script
 * expected for each widget. Each runner pairs a helper with the tag name it sits on and with its
 * child runners, and Run returns the rendered html. The view context and the generator both come
 * from the program held by DiagramFamilyTests, so every helper here renders with that program's
 * services. Most tests compare the whole string, which pins the element attributes and the order
 * of every option key; the others match only the fragment under test.
 */
using System.Threading.Tasks;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tag helpers of the diagrams, maps and codes family with their child tags render the
    /// element and initialization script the HTML helpers render.
    /// </summary>
    public class DiagramFamilyTagHelperTests
    {
        /// <summary>
        /// A fresh view context for each helper, taken from an HTML helper built over the shared
        /// program.
        /// </summary>
        private static ViewContext NewViewContext()
        {
            return ProgramFactory.HtmlHelper(DiagramFamilyTests.Program).ViewContext;
        }

        /// <summary>
        /// Resolved from the program's services, so the tag helpers use the registered generator.
        /// </summary>
        private static IKendoHtmlGenerator Generator()
        {
            return DiagramFamilyTests.Program.Services.GetRequiredService<IKendoHtmlGenerator>();
        }

        /// <summary>
        /// For id qr, widget QRCode and options {...}, this yields
        /// &lt;script&gt;kendo.syncReady(function(){jQuery("#qr").kendoQRCode({...});});&lt;/script&gt;.
        /// The options are pasted in verbatim, so the caller writes the exact JSON.
        /// </summary>
        private static string Script(string id, string widget, string options)
        {
            return "<script>kendo.syncReady(function(){jQuery(\"#" + id + "\").kendo" + widget + "(" + options + ");});</script>";
        }

        [Fact]
        public async Task Map_tag_with_a_layer_and_markers_renders_its_element_and_script()
        {
            // The expected options put the reset handler first, then center and zoom, then layers
            // and markers, although OnReset is the last attribute set.
            var tree = new TagHelperRunner
            {
                Helper = new MapTagHelper(Generator())
                {
                    ViewContext = NewViewContext(),
                    Name = "map",
                    Center = new[] { 42.7, 23.3 },
                    Zoom = 3,
                    OnReset = "onReset"
                },
                Tag = "kendo-map",
                Children = new[]
                {
                    new TagHelperRunner
                    {
                        Helper = new MapLayersTagHelper(), Tag = "layers",
                        Children = new[]
                        {
                            new TagHelperRunner
                            {
                                // The url template keeps its #= zoom # client expression as
                                // written. The attribution child becomes the layer's attribution
                                // object.
                                Helper = new MapLayerTagHelper { Type = "tile", UrlTemplate = "https://t.example/#= zoom #.png" }, Tag = "layer",
                                Children = new[] { new TagHelperRunner { Helper = new MapLayerAttributionSettingsTagHelper { Text = "(c) example" }, Tag = "attribution" } }
                            }
                        }
                    },
                    new TagHelperRunner
                    {
                        Helper = new MapMarkersTagHelper(), Tag = "markers",
                        Children = new[]
                        {
                            new TagHelperRunner
                            {
                                // The marker's tooltip child is written between title and shape,
                                // and the Pin value as the lowercase string pin. The second marker
                                // sets only a location, so only location is written for it.
                                Helper = new MapMarkerTagHelper { Location = new[] { 42.7, 23.3 }, Title = "Sofia", Shape = MapMarkersShape.Pin }, Tag = "map-marker",
                                Children = new[] { new TagHelperRunner { Helper = new MapTooltipTagHelper { Content = "Capital" }, Tag = "tooltip" } }
                            },
                            new TagHelperRunner { Helper = new MapMarkerTagHelper { Location = new[] { 43.2, 27.9 } }, Tag = "map-marker" }
                        }
                    }
                }
            };

            // The element is an empty div whose id and name both come from Name, followed directly
            // by the script.
            Assert.Equal(
                "<div id=\"map\" name=\"map\"></div>" + Script("map", "Map",
                "{\"reset\":onReset,\"center\":[42.7,23.3],\"zoom\":3," +
                "\"layers\":[{\"type\":\"tile\",\"urlTemplate\":\"https://t.example/#= zoom #.png\",\"attribution\":{\"text\":\"(c) example\"}}]," +
                "\"markers\":[{\"location\":[42.7,23.3],\"title\":\"Sofia\",\"tooltip\":{\"content\":\"Capital\"},\"shape\":\"pin\"},{\"location\":[43.2,27.9]}]}"),
                await tree.Run());
        }

        [Fact]
        public async Task OrgChart_tag_with_its_data_source_and_messages_renders_its_element_and_script()
        {
            var tree = new TagHelperRunner
            {
                Helper = new OrgChartTagHelper(Generator()) { ViewContext = NewViewContext(), Name = "org", OnSelect = "onSelect" },
                Tag = "kendo-orgchart",
                Children = new[]
                {
                    new TagHelperRunner
                    {
                        // The nested data source writes no separate script. Its schema model
                        // appears in the org chart options as dataSource.schema.model, with
                        // ParentId written as parentId.
                        Helper = new OrgChartDataSourceTagHelper(Generator()) { ViewContext = NewViewContext() },
                        Tag = "orgchart-datasource",
                        Children = new[]
                        {
                            new TagHelperRunner
                            {
                                Helper = new OrgChartDataSourceSchemaSettingsTagHelper(), Tag = "schema",
                                Children = new[] { new TagHelperRunner { Helper = new OrgChartDataSourceSchemaModelSettingsTagHelper { Id = "Id", ParentId = "ParentId" }, Tag = "orgchart-model" } }
                            }
                        }
                    },
                    new TagHelperRunner { Helper = new OrgChartMessagesSettingsTagHelper { Label = "Team" }, Tag = "messages" }
                }
            };

            // Unlike the map, the org chart element carries data-role="orgchart". The select
            // handler is written bare, before dataSource and messages.
            Assert.Equal(
                "<div data-role=\"orgchart\" id=\"org\" name=\"org\"></div>" + Script("org", "OrgChart",
                "{\"select\":onSelect,\"dataSource\":{\"schema\":{\"model\":{\"id\":\"Id\",\"parentId\":\"ParentId\"}}},\"messages\":{\"label\":\"Team\"}}"),
                await tree.Run());
        }

        [Fact]
        public async Task QRCode_and_barcode_tags_render_their_elements_and_scripts()
        {
            // ErrorCorrection M is written as the string "M".
            var qr = new TagHelperRunner
            {
                Helper = new QRCodeTagHelper(Generator()) { ViewContext = NewViewContext(), Name = "qr", Value = "abc", ErrorCorrection = QRErrorCorrectionLevel.M },
                Tag = "kendo-qrcode"
            };
            // The EAN8 symbology is written as the string "EAN8".
            var barcode = new TagHelperRunner
            {
                Helper = new BarcodeTagHelper(Generator()) { ViewContext = NewViewContext(), Name = "bc", Value = "123", Type = BarcodeSymbology.EAN8 },
                Tag = "kendo-barcode"
            };

            // Each code widget's div carries its own k- class. The two runners render
            // independently, so both are checked in one test.
            Assert.Equal("<div class=\"k-qrcode\" id=\"qr\" name=\"qr\"></div>" + Script("qr", "QRCode", "{\"value\":\"abc\",\"errorCorrection\":\"M\"}"), await qr.Run());
            Assert.Equal("<div class=\"k-barcode\" id=\"bc\" name=\"bc\"></div>" + Script("bc", "Barcode", "{\"value\":\"123\",\"type\":\"EAN8\"}"), await barcode.Run());
        }

        [Fact]
        public async Task Sankey_tag_with_nodes_and_links_renders_its_element_and_script()
        {
            var tree = new TagHelperRunner
            {
                Helper = new SankeyTagHelper(Generator()) { ViewContext = NewViewContext(), Name = "flows", OnNodeClick = "onNode" },
                Tag = "kendo-sankey",
                Children = new[]
                {
                    new TagHelperRunner
                    {
                        Helper = new SankeyDataSettingsTagHelper(), Tag = "data",
                        Children = new[]
                        {
                            new TagHelperRunner
                            {
                                // Each node is its own nodes tag. The nodes are gathered into a
                                // single array in markup order.
                                Helper = new SankeyDataSettingsNodeTagHelper { Id = "1" }, Tag = "nodes",
                                Children = new[]
                                {
                                    new TagHelperRunner
                                    {
                                        // The label margin's Left of 4 is written as margin.left
                                        // inside the label object.
                                        Helper = new SankeyDataNodeLabelSettingsTagHelper { Text = "In" }, Tag = "label",
                                        Children = new[] { new TagHelperRunner { Helper = new SankeyDataNodeLabelMarginSettingsTagHelper { Left = 4 }, Tag = "margin" } }
                                    }
                                }
                            },
                            new TagHelperRunner { Helper = new SankeyDataSettingsNodeTagHelper { Id = "2" }, Tag = "nodes" },
                            new TagHelperRunner
                            {
                                Helper = new SankeyDataSettingsLinkTagHelper { SourceId = "1", TargetId = "2", Value = 3 }, Tag = "links",
                                Children = new[] { new TagHelperRunner { Helper = new SankeyDataLinkHighlightSettingsTagHelper { Opacity = 0.8 }, Tag = "highlight" } }
                            }
                        }
                    }
                }
            };

            // The expected data object lists links before nodes although the node tags come first,
            // so key order here does not follow markup order. The link's highlight child sits
            // inside the link.
            Assert.Equal(
                "<div data-role=\"sankey\" id=\"flows\" name=\"flows\"></div>" + Script("flows", "Sankey",
                "{\"nodeClick\":onNode,\"data\":{\"links\":[{\"sourceId\":\"1\",\"targetId\":\"2\",\"value\":3,\"highlight\":{\"opacity\":0.8}}]," +
                "\"nodes\":[{\"id\":\"1\",\"label\":{\"text\":\"In\",\"margin\":{\"left\":4}}},{\"id\":\"2\"}]}}"),
                await tree.Run());
        }

        [Fact]
        public async Task Diagram_tag_with_shapes_connections_and_defaults_renders_its_element_and_script()
        {
            // LayoutType is written as layout.type, not as a top-level key.
            var tree = new TagHelperRunner
            {
                Helper = new DiagramTagHelper(Generator()) { ViewContext = NewViewContext(), Name = "flow", LayoutType = "tree" },
                Tag = "kendo-diagram",
                Children = new[]
                {
                    new TagHelperRunner { Helper = new DiagramShapeDefaultsSettingsTagHelper { Type = "rectangle", Width = 120 }, Tag = "shape-defaults" },
                    new TagHelperRunner { Helper = new DiagramConnectionDefaultsSettingsTagHelper { EndCap = "ArrowEnd" }, Tag = "connection-defaults" },
                    new TagHelperRunner
                    {
                        Helper = new DiagramShapesTagHelper(), Tag = "shapes",
                        Children = new[]
                        {
                            new TagHelperRunner { Helper = new DiagramShapeTagHelper { Id = "a", X = 10 }, Tag = "shape" },
                            new TagHelperRunner { Helper = new DiagramShapeTagHelper { Id = "b", Fill = "#0f0" }, Tag = "shape" }
                        }
                    },
                    new TagHelperRunner
                    {
                        Helper = new DiagramConnectionsTagHelper(), Tag = "connections",
                        Children = new[] { new TagHelperRunner { Helper = new DiagramConnectionTagHelper { FromId = "a", ToId = "b" }, Tag = "connection" } }
                    }
                }
            };

            // Shapes and connections are written before shapeDefaults and connectionDefaults, the
            // reverse of their markup order. FromId and ToId come out as from and to, and each
            // shape writes only what it set.
            Assert.Equal(
                "<div id=\"flow\" name=\"flow\"></div>" + Script("flow", "Diagram",
                "{\"shapes\":[{\"id\":\"a\",\"x\":10},{\"id\":\"b\",\"fill\":\"#0f0\"}],\"connections\":[{\"from\":\"a\",\"to\":\"b\"}]," +
                "\"shapeDefaults\":{\"type\":\"rectangle\",\"width\":120},\"connectionDefaults\":{\"endCap\":\"ArrowEnd\"},\"layout\":{\"type\":\"tree\"}}"),
                await tree.Run());
        }
            /// <summary>
            /// Under layer-defaults, each layer type tag writes an object of its own. The bing tag
            /// sets nothing and does not appear in the matched layerDefaults object.
            /// </summary>
            [Fact]
        public async Task Map_layer_defaults_tag_writes_each_layer_type_that_sets_something()
        {
            var tree = new TagHelperRunner
            {
                Helper = new MapTagHelper(Generator()) { ViewContext = NewViewContext(), Name = "map" },
                Tag = "kendo-map",
                Children = new[]
                {
                    new TagHelperRunner
                    {
                        // TileSize on the layer-defaults tag is written as tileSize on
                        // layerDefaults itself, beside the per-type objects.
                        Helper = new MapLayerDefaultsSettingsTagHelper { TileSize = 512 }, Tag = "layer-defaults",
                        Children = new[]
                        {
                            new TagHelperRunner
                            {
                                Helper = new MapLayerDefaultsTileSettingsTagHelper { UrlTemplate = "t/#= zoom #.png" }, Tag = "tile",
                                Children = new[] { new TagHelperRunner { Helper = new MapLayerDefaultsTileAttributionSettingsTagHelper { Text = "(c) t" }, Tag = "attribution" } }
                            },
                            new TagHelperRunner
                            {
                                Helper = new MapLayerDefaultsBubbleSettingsTagHelper { MaxSize = 40 }, Tag = "bubble",
                                Children = new[]
                                {
                                    new TagHelperRunner
                                    {
                                        // The map-style tag under bubble is written as
                                        // bubble.style, with its fill child inside.
                                        Helper = new MapStyleSettingsTagHelper(), Tag = "map-style",
                                        Children = new[] { new TagHelperRunner { Helper = new MapStyleFillSettingsTagHelper { Color = "red" }, Tag = "fill" } }
                                    }
                                }
                            },
                            new TagHelperRunner { Helper = new MapLayerDefaultsBingSettingsTagHelper(), Tag = "bing" },
                            new TagHelperRunner { Helper = new MapLayerDefaultsShapeSettingsTagHelper { Opacity = 0.5 }, Tag = "shape" }
                        }
                    }
                }
            };

            // The expected order is tileSize, bubble, shape, tile, not the markup order. Within
            // tile, attribution comes before urlTemplate.
            Assert.Contains(
                "\"layerDefaults\":{\"tileSize\":512,\"bubble\":{\"maxSize\":40,\"style\":{\"fill\":{\"color\":\"red\"}}}," +
                "\"shape\":{\"opacity\":0.5},\"tile\":{\"attribution\":{\"text\":\"(c) t\"},\"urlTemplate\":\"t/#= zoom #.png\"}}",
                await tree.Run());
        }

        [Fact]
        public async Task TreeMap_tag_with_its_hierarchical_data_source_renders_its_element_and_script()
        {
            // Colors is written as a string array, and TextField and ValueField as textField and
            // valueField.
            var tree = new TagHelperRunner
            {
                Helper = new TreeMapTagHelper(Generator()) { ViewContext = NewViewContext(), Name = "tiles", TextField = "name", ValueField = "value", Colors = new[] { "#fff", "#000" } },
                Tag = "kendo-treemap",
                Children = new[]
                {
                    new TagHelperRunner
                    {
                        // The hierarchical data source nested under the tree map is expected as
                        // the first key, dataSource, of the tree map options.
                        Helper = new HierarchicalDataSourceTagHelper(Generator()) { ViewContext = NewViewContext() }, Tag = "hierarchical-datasource",
                        Children = new[]
                        {
                            new TagHelperRunner
                            {
                                Helper = new HierarchicalDataSourceSchemaSettingsTagHelper(), Tag = "schema",
                                Children = new[] { new TagHelperRunner { Helper = new HierarchicalDataSourceSchemaModelSettingsTagHelper { Children = "items" }, Tag = "hierarchical-model" } }
                            }
                        }
                    }
                }
            };

            // Only the element prefix and two fragments are checked, so other keys may appear
            // anywhere.
            var html = await tree.Run();

            Assert.StartsWith("<div id=\"tiles\" name=\"tiles\"></div>", html);
            Assert.Contains("kendoTreeMap({\"dataSource\":{", html);
            Assert.Contains("\"textField\":\"name\",\"valueField\":\"value\",\"colors\":[\"#fff\",\"#000\"]", html);
        }
    

        [Fact]
        public async Task Diagram_editable_tags_write_tools_buttons_handles_points_and_a_disabled_drag()
        {
            // Local builder so the deep tag tree reads as one nested expression: helper, tag name,
            // then children.
            TagHelperRunner T(Microsoft.AspNetCore.Razor.TagHelpers.TagHelper helper, string tag, params TagHelperRunner[] children)
            {
                return new TagHelperRunner { Helper = helper, Tag = tag, Children = children };
            }

            // The tree mixes three editable scopes: the diagram's own editable tag, the connection
            // defaults' editable tag, and the editable tag of one connection. Each one is expected
            // in its own place in the options.
            var tree = T(new DiagramTagHelper(Generator()) { ViewContext = NewViewContext(), Name = "flow" }, "kendo-diagram",
                T(new DiagramEditableSettingsTagHelper(), "editable",
                    T(new DiagramEditableDragSettingsTagHelper { Enabled = false, SnapSize = 5 }, "drag"),
                    T(new DiagramEditableResizeSettingsTagHelper(), "resize",
                        T(new DiagramEditableResizeHandlesSettingsTagHelper { Width = 8 }, "handles",
                            T(new DiagramEditableResizeHandlesStrokeSettingsTagHelper { Color = "red" }, "stroke"))),
                    T(new DiagramEditableSettingsToolsTagHelper(), "tools",
                        T(new DiagramEditableSettingsToolTagHelper { Name = "rotateClockwise", Step = 45 }, "tool"),
                        T(new DiagramEditableSettingsToolTagHelper { Type = "buttonGroup" }, "tool",
                            T(new DiagramEditableSettingsToolButtonsTagHelper(), "buttons",
                                T(new DiagramEditableSettingsToolButtonTagHelper { Text = "A" }, "button"))))),
                T(new DiagramConnectionDefaultsSettingsTagHelper(), "connection-defaults",
                    T(new DiagramConnectionDefaultsEditableSettingsTagHelper { Remove = false }, "editable",
                        T(new DiagramConnectionDefaultsEditablePointsSettingsTagHelper(), "points",
                            T(new DiagramConnectionDefaultsEditablePointsVertexSettingsTagHelper { Radius = 4 }, "vertex")))),
                T(new DiagramConnectionsTagHelper(), "connections",
                    T(new DiagramConnectionTagHelper { FromId = "a", ToId = "b" }, "connection",
                        T(new DiagramConnectionEditableSettingsTagHelper(), "editable",
                            T(new DiagramConnectionEditableSettingsToolsTagHelper(), "tools",
                                T(new DiagramConnectionEditableSettingsToolTagHelper { Name = "delete" }, "tool",
                                    T(new DiagramConnectionEditableSettingsToolMenuButtonsTagHelper(), "menu-buttons",
                                        T(new DiagramConnectionEditableSettingsToolMenuButtonTagHelper { Text = "M" }, "menu-button"))))))));

            var html = await tree.Run();

            // The connection's editable tools sit inside the connection object, after from and to.
            // Its menu-button children are written as menuButtons.
            Assert.Contains("\"connections\":[{\"from\":\"a\",\"to\":\"b\",\"editable\":{\"tools\":[{\"name\":\"delete\",\"menuButtons\":[{\"text\":\"M\"}]}]}}]", html);
            // Remove false is kept as an explicit false, and the vertex radius nests under points.
            Assert.Contains("\"connectionDefaults\":{\"editable\":{\"remove\":false,\"points\":{\"vertex\":{\"radius\":4}}}}", html);
            // Drag with Enabled false is written as drag:false alone, and SnapSize is dropped. The
            // handles write their stroke before width, and the buttonGroup tool writes buttons
            // before type.
            Assert.Contains("\"editable\":{\"drag\":false,\"resize\":{\"handles\":{\"stroke\":{\"color\":\"red\"},\"width\":8}}," +
                "\"tools\":[{\"name\":\"rotateClockwise\",\"step\":45},{\"buttons\":[{\"text\":\"A\"}],\"type\":\"buttonGroup\"}]}", html);
        }
    

        [Fact]
        public async Task Diagram_selectable_and_tooltip_tags_send_enabled_alone_and_map_marker_under_layer_defaults_is_the_default_marker()
        {
            // Setting only Enabled on selectable and tooltip writes the bare booleans false and
            // true rather than objects.
            var diagram = new TagHelperRunner
            {
                Helper = new DiagramTagHelper(Generator()) { ViewContext = NewViewContext(), Name = "flow" }, Tag = "kendo-diagram",
                Children = new[]
                {
                    new TagHelperRunner { Helper = new DiagramSelectableSettingsTagHelper { Enabled = false }, Tag = "selectable" },
                    new TagHelperRunner { Helper = new DiagramTooltipSettingsTagHelper { Enabled = true }, Tag = "tooltip" }
                }
            };
            // A map-marker tag under layer-defaults becomes layerDefaults.marker, a single object,
            // not an entry of the markers array.
            var map = new TagHelperRunner
            {
                Helper = new MapTagHelper(Generator()) { ViewContext = NewViewContext(), Name = "map" }, Tag = "kendo-map",
                Children = new[]
                {
                    new TagHelperRunner
                    {
                        Helper = new MapLayerDefaultsSettingsTagHelper(), Tag = "layer-defaults",
                        Children = new[] { new TagHelperRunner { Helper = new MapMarkerTagHelper { Shape = MapMarkersShape.Pin }, Tag = "map-marker" } }
                    }
                }
            };

            // The two keys are expected side by side, selectable then tooltip.
            Assert.Contains("\"selectable\":false,\"tooltip\":true", await diagram.Run());
            Assert.Contains("\"layerDefaults\":{\"marker\":{\"shape\":\"pin\"}}", await map.Run());
        }
    }
}
