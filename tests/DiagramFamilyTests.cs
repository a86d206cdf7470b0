/*
 * Renders the diagram, map, sankey, org chart, tree map, barcode and QR code widgets through the
 * Kendo HTML helper and compares the markup to expected strings. Each test starts a builder chain
 * from Kendo(), sets options, and calls ToHtmlString. Script composes the expected kendo.syncReady
 * initializer that follows the widget's element. Exact comparisons pin the element, its attributes
 * and the order of every JSON key. Contains checks pin one fragment of a larger option tree. The
 * expected key order comes from the widget, not from the order in which the builder methods were
 * called.
 */
using System.Collections.Generic;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The HTML helpers of the diagrams, maps and codes family: each renders its element and the
    /// initialization script with the options its builders set, and leaves out what is not set.
    /// </summary>
    public class DiagramFamilyTests
    {
        /// <summary>
        /// Model type for the generic Diagram and OrgChart builders: its properties are what BindTo
        /// writes into the data and what the Id expressions select.
        /// </summary>
        public class Employee
        {
            /// <summary>
            /// Picked by the e =&gt; e.Id model expression, and written first when an Employee is
            /// bound as data.
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Nullable, so an Employee bound without a parent is written as "ParentId":null in the
            /// OrgChart output rather than left out.
            /// </summary>
            public int? ParentId { get; set; }

            public string Name { get; set; }
        }

        /// <summary>
        /// A single static factory for the whole class, so every test in it reaches the HTML helper
        /// through the same instance.
        /// </summary>
        internal static readonly ProgramFactory Program = new ProgramFactory();

        private static WidgetFactory Kendo()
        {
            // Every widget chain in this class starts here, from the shared factory's HtmlHelper.
            return ProgramFactory.HtmlHelper(Program).Kendo();
        }

        private static string Script(string id, string widget, string options)
        {
            // The options text is pasted unchanged into a call to jQuery's kendo-prefixed plugin,
            // inside kendo.syncReady. For example, Script("map", "Map", "{}") gives a script
            // element whose body is kendo.syncReady(function(){jQuery("#map").kendoMap({});}).
            return "<script>kendo.syncReady(function(){jQuery(\"#" + id + "\").kendo" + widget + "(" + options + ");});</script>";
        }

        [Fact]
        public void Diagram_with_shapes_connections_and_defaults_renders_its_element_and_script()
        {
            // ShapeDefaults and ConnectionDefaults are called before Shapes and Connections, yet
            // the expected JSON lists shapes, connections, shapeDefaults, connectionDefaults, then
            // layout, so the widget fixes the key order.
            var html = Kendo().Diagram()
                .Name("flow")
                .ShapeDefaults(d => d.Type("rectangle").Width(120).Fill("#eee"))
                .ConnectionDefaults(d => d.EndCap("ArrowEnd").Stroke("#333", 2))
                .Shapes(shapes =>
                {
                    // Content("Start") becomes the object {"text":"Start"}. A connector's
                    // Fill("red") stays a plain string, while the second shape's Fill builder
                    // gives an object holding color and opacity.
                    shapes.Add().Id("a").X(10).Y(20).Content("Start")
                        .Connectors(c => c.Add().Name("bottom").Fill("red"));
                    shapes.Add().Id("b").Fill(f => f.Color("#0f0").Opacity(0.5));
                })
                .Connections(connections => connections.Add().From("a").To("b").Content("next")
                    .Points(p => p.Add().X(5).Y(6)))
                .Layout("tree")
                .ToHtmlString();

            // Assert.Equal pins the whole output: a div carrying only the id, then the script.
            // Layout("tree") becomes {"type":"tree"}, Stroke("#333", 2) becomes
            // {"color":"#333","width":2}, and the defaults' Fill("#eee") becomes {"color":"#eee"}.
            Assert.Equal(
                "<div id=\"flow\"></div>" + Script("flow", "Diagram",
                "{\"shapes\":[{\"id\":\"a\",\"x\":10,\"y\":20,\"content\":{\"text\":\"Start\"},\"connectors\":[{\"name\":\"bottom\",\"fill\":\"red\"}]}," +
                "{\"id\":\"b\",\"fill\":{\"color\":\"#0f0\",\"opacity\":0.5}}]," +
                "\"connections\":[{\"from\":\"a\",\"to\":\"b\",\"content\":{\"text\":\"next\"},\"points\":[{\"x\":5,\"y\":6}]}]," +
                "\"shapeDefaults\":{\"type\":\"rectangle\",\"width\":120,\"fill\":{\"color\":\"#eee\"}}," +
                "\"connectionDefaults\":{\"endCap\":\"ArrowEnd\",\"stroke\":{\"color\":\"#333\",\"width\":2}}," +
                "\"layout\":{\"type\":\"tree\"}}"),
                html);
        }

        [Fact]
        public void Diagram_connection_editable_writes_its_tools_buttons_and_points()
        {
            // Editable on a single connection nests drag, tools and points under one editable
            // object inside that connection.
            var html = Kendo().Diagram().Name("flow")
                .Connections(connections => connections.Add().From("a").To("b").Editable(editable => editable
                    .Drag(false)
                    .Tools(tools =>
                    {
                        // Delete() adds a tool written only as {"name":"delete"}. The custom tool
                        // on the next line has no name, only type and buttons.
                        tools.Delete();
                        tools.Custom().Type("buttonGroup").Buttons(buttons => buttons.Add().Text("A").Click("onA"));
                    })
                    .Points(points => points.Snap(5))))
                .ToHtmlString();

            // Click("onA") is written unquoted, as a JavaScript reference rather than a string,
            // and click precedes text inside the button even though Text was called first.
            Assert.Contains("\"connections\":[{\"from\":\"a\",\"to\":\"b\",\"editable\":{\"drag\":false," +
                "\"tools\":[{\"name\":\"delete\"},{\"type\":\"buttonGroup\",\"buttons\":[{\"click\":onA,\"text\":\"A\"}]}],\"points\":{\"snap\":5}}}]", html);
        }

        [Fact]
        public void Diagram_data_sources_are_ajax_with_the_shape_and_connection_models()
        {
            // The generic Diagram takes two model types, both Employee here. One model id is given
            // by expression (e => e.Id) and the other by the string "Id".
            var html = Kendo().Diagram<Employee, Employee>().Name("flow")
                .DataSource(d => d.Model(m => m.Id(e => e.Id)))
                .ConnectionsDataSource(d => d.Model(m => m.Id("Id")))
                .ToHtmlString();

            // Each data source is written with type aspnetmvc-ajax even though the test sets no
            // type or transport.
            Assert.Contains("\"dataSource\":{\"type\":\"aspnetmvc-ajax\"", html);
            Assert.Contains("\"connectionsDataSource\":{\"type\":\"aspnetmvc-ajax\"", html);
            // This fragment is found as long as either model writes id Id, so it does not tell the
            // expression form and the string form apart.
            Assert.Contains("\"model\":{\"id\":\"Id\"", html);
        }

        [Fact]
        public void Diagram_shape_hover_and_editable_write_the_fill_and_tools_with_template_ids_read_from_the_page()
        {
            // Hover and editable are both set on the one shape "a", so both land in that shape's
            // object.
            var html = Kendo().Diagram().Name("flow")
                .Shapes(shapes => shapes.Add().Id("a").Hover(hover => hover.Fill(fill => fill.Color("#f00"))).Editable(editable => editable
                    .Connect(false)
                    .Tools(tools =>
                    {
                        tools.Delete();
                        // Step(45) goes into the same tool object as its name:
                        // {"name":"rotateClockwise","step":45}.
                        tools.RotateClockwise().Step(45);
                        // TemplateId makes the template come from the page at run time: it is
                        // written unquoted as jQuery('#tpl').html(), not as a string.
                        tools.Custom().Text("X").TemplateId("tpl");
                    })))
                .ToHtmlString();

            // The fragment ends in a comma because the custom tool follows the two named tools in
            // the same array.
            Assert.Contains("\"editable\":{\"connect\":false,\"tools\":[{\"name\":\"delete\"},{\"name\":\"rotateClockwise\",\"step\":45},", html);
            Assert.Contains("\"template\":jQuery('#tpl').html()", html);
            Assert.Contains("\"hover\":{\"fill\":{\"color\":\"#f00\"}}", html);
        }

        [Fact]
        public void Diagram_connection_defaults_editable_writes_its_tools_and_points_or_a_bare_false()
        {
            // MenuButtons is chained on the item Delete() returns, so the menu buttons nest inside
            // the delete tool's object.
            var html = Kendo().Diagram().Name("flow")
                .ConnectionDefaults(defaults => defaults.Editable(editable => editable
                    .Remove(false)
                    .Tools(tools => tools.Delete().MenuButtons(buttons => buttons.Add().Text("M")))
                    .Points(points => points.Snap(4))))
                .ToHtmlString();
            // Editable(false) replaces the whole editable object of the connection defaults with a
            // bare false.
            var disabled = Kendo().Diagram().Name("flow").ConnectionDefaults(defaults => defaults.Editable(false)).ToHtmlString();

            Assert.Contains("\"connectionDefaults\":{\"editable\":{\"remove\":false,\"tools\":[{\"name\":\"delete\",\"menuButtons\":[{\"text\":\"M\"}]}],\"points\":{\"snap\":4}}}", html);
            Assert.Contains("\"connectionDefaults\":{\"editable\":false}", disabled);
        }

        [Fact]
        public void Diagram_nested_shape_and_connection_settings_and_their_defaults_are_written()
        {
            var html = Kendo().Diagram().Name("flow")
                .Selectable(selectable => selectable.Key(DiagramSelectableKey.Ctrl).Fill(fill => fill.Color("#eee")))
                .ShapeDefaults(defaults => defaults
                    .Center(center => center.X(1).Y(2))
                    .Content(content => content.Align("center").RelativePadding(padding => padding.Left(0.1)))
                    .Connectors(connectors => connectors.Add().Name("top").Fill(fill => fill.Color("red")).Hover(hover => hover.Fill("blue")))
                    .ConnectorDefaults(connector => connector.Width(8).Fill(fill => fill.Color("red")).Hover(hover => hover.Stroke("blue"))))
                .ConnectionDefaults(defaults => defaults
                    .StartCap(cap => cap.Type("ArrowStart").Fill("red"))
                    .Content(content => content.Text("x").Padding(padding => padding.Top(3)))
                    .Accessibility(accessibility => accessibility.AriaLabel("link"))
                    .Hover(hover => hover.Stroke(stroke => stroke.Color("#0f0"))))
                .Shapes(shapes => shapes.Add().Id("a").Rotation(rotation => rotation.Angle(90)).Accessibility(accessibility => accessibility.Role("img"))
                    .ConnectorDefaults(connector => connector.Width(5)).Content("A").Content(content => content.FontSize(12).Padding(padding => padding.Top(4))))
                .Connections(connections => connections.Add().From("a").To("a").EndCap(cap => cap.Type("ArrowEnd").Fill(fill => fill.Color("#000")))
                    .Hover(hover => hover.Stroke(stroke => stroke.Color("#00f")))
                    .Content(content => content.Text("to self").Padding(padding => padding.Top(2))))
                .ToHtmlString();

            // Inside the shape, the keys appear as accessibility, rotation, connectorDefaults,
            // although the calls ran in the order Rotation, Accessibility, ConnectorDefaults.
            Assert.Contains("\"accessibility\":{\"role\":\"img\"},\"rotation\":{\"angle\":90},\"connectorDefaults\":{\"width\":5}", html);
            // Cap objects write fill before type, whichever of the two was set first.
            Assert.Contains("\"endCap\":{\"fill\":{\"color\":\"#000\"},\"type\":\"ArrowEnd\"}", html);
            // Inside shapeDefaults, center precedes connectorDefaults, and the connector defaults
            // write width, hover and fill in that order.
            Assert.Contains("\"center\":{\"x\":1,\"y\":2},\"connectorDefaults\":{\"width\":8,\"hover\":{\"stroke\":\"blue\"},\"fill\":{\"color\":\"red\"}}", html);
            // In connectionDefaults, accessibility and startCap come before content, the reverse
            // of the call order.
            Assert.Contains("\"accessibility\":{\"ariaLabel\":\"link\"},\"startCap\":{\"fill\":\"red\",\"type\":\"ArrowStart\"},\"content\":{", html);
            Assert.Contains("\"text\":\"x\"", html);
            Assert.Contains("\"connectors\":[{\"name\":\"top\",", html);
            Assert.Contains("\"selectable\":{\"key\":\"ctrl\",\"fill\":{\"color\":\"#eee\"}}", html);
            Assert.Contains("\"content\":{\"fontSize\":12,\"padding\":{\"top\":4},\"text\":\"A\"}", html);
            Assert.Contains("\"content\":{\"align\":\"center\",\"relativePadding\":{\"left\":0.1}}", html);
            Assert.Contains("\"hover\":{\"stroke\":{\"color\":\"#00f\"}}", html);
            Assert.Contains("\"content\":{\"text\":\"to self\",\"padding\":{\"top\":2}}", html);
            Assert.Contains("\"hover\":{\"stroke\":{\"color\":\"#0f0\"}}", html);
        }

        [Fact]
        public void Map_with_a_tile_layer_and_markers_renders_its_element_and_script()
        {
            // Center(42.7, 23.3) is written as the two-number array [42.7,23.3], keeping the
            // argument order. The marker's Location follows the same rule.
            var html = Kendo().Map()
                .Name("map")
                .Center(42.7, 23.3)
                .Zoom(3)
                .Layers(layers => layers.Add().Type("tile").UrlTemplate("https://#= subdomain #.tile.example/#= zoom #/#= x #/#= y #.png").Subdomains("a", "b"))
                .Markers(markers => markers.Add().Location(42.7, 23.3).Title("Sofia").Shape(MapMarkersShape.PinTarget))
                .ToHtmlString();

            Assert.Equal(
                "<div id=\"map\"></div>" + Script("map", "Map",
                "{\"center\":[42.7,23.3],\"zoom\":3," +
                "\"layers\":[{\"type\":\"tile\",\"urlTemplate\":\"https://#= subdomain #.tile.example/#= zoom #/#= x #/#= y #.png\",\"subdomains\":[\"a\",\"b\"]}]," +
                "\"markers\":[{\"location\":[42.7,23.3],\"title\":\"Sofia\",\"shape\":\"pinTarget\"}]}"),
                html);
        }

        [Fact]
        public void Diagram_tooltip_accessibility_and_navigatable_are_written()
        {
            // Enabled(true) adds no key of its own; only the other tooltip settings appear.
            // ShapeTemplateHandler writes shapeTemplate as an unquoted handler name.
            var html = Kendo().Diagram().Name("flow")
                .Tooltip(t => t.Enabled(true).ShapeTemplateHandler("shapeTip").Delay(50))
                .Accessibility(a => a.AriaLabel("Flow"))
                .Navigatable(n => n.SmallStep(5).LargeStep(20))
                .ToHtmlString();

            Assert.Contains("\"tooltip\":{\"shapeTemplate\":shapeTip,\"delay\":50},\"accessibility\":{\"ariaLabel\":\"Flow\"}," +
                "\"navigatable\":{\"smallStep\":5,\"largeStep\":20}", html);
            // With Enabled(false), the whole tooltip option collapses to a bare false.
            Assert.Contains("\"tooltip\":false", Kendo().Diagram().Name("d").Tooltip(t => t.Enabled(false)).ToHtmlString());
        }

        [Fact]
        public void Diagram_shape_defaults_hover_and_rotation_are_written()
        {
            var html = Kendo().Diagram().Name("flow")
                .ShapeDefaults(d => d.Hover(h => h.Fill(f => f.Color("#ff0").Opacity(0.3))).Rotation(r => r.Angle(45)))
                .ToHtmlString();

            // The hover fill keeps color and opacity together in one object, and rotation sits
            // beside hover in shapeDefaults.
            Assert.Contains("\"shapeDefaults\":{\"hover\":{\"fill\":{\"color\":\"#ff0\",\"opacity\":0.3}},\"rotation\":{\"angle\":45}}", html);
        }

        [Fact]
        public void Diagram_connection_defaults_end_cap_and_selection_are_written()
        {
            var html = Kendo().Diagram().Name("flow")
                .ConnectionDefaults(d => d
                    .EndCap(c => c.Type("ArrowEnd").Fill("red").Stroke(s => s.Color("blue").Width(2)).Anchor(1, 2))
                    .Selection(s => s.Handles(h => h.Fill(f => f.Color("#fff")).Stroke(st => st.Color("#000")).Width(8))))
                .ToHtmlString();

            Assert.Contains("\"connectionDefaults\":{\"endCap\":{\"fill\":\"red\",\"stroke\":{\"color\":\"blue\",\"width\":2},\"type\":\"ArrowEnd\",\"anchor\":{\"x\":1,\"y\":2}}," +
                "\"selection\":{\"handles\":{\"fill\":{\"color\":\"#fff\"},\"stroke\":{\"color\":\"#000\"},\"width\":8}}}", html);
        }

        [Fact]
        public void Diagram_shape_tool_menu_buttons_are_written()
        {
            var html = Kendo().Diagram().Name("flow")
                .Shapes(shapes => shapes.Add().Id("a").Editable(e => e.Tools(t => t.Custom().Type(DiagramButtonType.SplitButton).Text("More")
                    .MenuButtons(m => m.Add().Id("m1").Text("One")))))
                .ToHtmlString();

            Assert.Contains("\"menuButtons\":[{\"id\":\"m1\",\"text\":\"One\"}]", html);
        }

        [Fact]
        public void Diagram_editable_writes_resize_rotate_and_tools()
        {
            // The resize handles write stroke before width, the reverse of the call order. Rotate
            // with Enabled(false) becomes "rotate":false rather than an object.
            var html = Kendo().Diagram().Name("flow")
                .Editable(e => e
                    .Resize(r => r.Handles(h => h.Width(6).Stroke(s => s.Color("#00f"))))
                    .Rotate(r => r.Enabled(false))
                    .Tools(t => t.Custom().Name("undo").MenuButtons(m => m.Add().Text("Again"))))
                .ToHtmlString();

            Assert.Contains("\"editable\":{\"resize\":{\"handles\":{\"stroke\":{\"color\":\"#00f\"},\"width\":6}},\"rotate\":false," +
                "\"tools\":[{\"name\":\"undo\",\"menuButtons\":[{\"text\":\"Again\"}]}]}", html);
            // Editable(false) on the diagram itself replaces the editable object with false.
            Assert.Contains("\"editable\":false", Kendo().Diagram().Name("d").Editable(false).ToHtmlString());
        }

        [Fact]
        public void Diagram_shape_defaults_editable_writes_its_tools()
        {
            // Connect(false) and the tools list sit side by side in shapeDefaults.editable, and
            // MenuButtons nests inside the delete tool.
            var html = Kendo().Diagram().Name("flow")
                .ShapeDefaults(d => d.Editable(e => e.Connect(false).Tools(t => t.Delete().MenuButtons(m => m.Add().Text("Sure")))))
                .ToHtmlString();

            Assert.Contains("\"shapeDefaults\":{\"editable\":{\"connect\":false,\"tools\":[{\"name\":\"delete\",\"menuButtons\":[{\"text\":\"Sure\"}]}]}}", html);
        }

        [Fact]
        public void Sankey_with_nodes_and_links_renders_its_element_and_script()
        {
            // The Sankey div carries data-role="sankey", which the Diagram and Map divs do not.
            var html = Kendo().Sankey()
                .Name("flows")
                .Data(data =>
                {
                    // Nodes are added before links, yet the data object writes links first, and
                    // each node writes label before id.
                    data.Nodes(nodes =>
                    {
                        nodes.Add().Id(1).Label(l => l.Text("In"));
                        nodes.Add().Id(2).Label(l => l.Text("Out"));
                    });
                    data.Links(links => links.Add().SourceId(1).TargetId(2).Value(3));
                })
                .Legend(legend => legend.Visible(false))
                .Tooltip(tooltip => tooltip.NodeTemplateId("nodeTemplate"))
                .ToHtmlString();

            Assert.Equal(
                "<div data-role=\"sankey\" id=\"flows\"></div>" + Script("flows", "Sankey",
                "{\"data\":{\"links\":[{\"sourceId\":1,\"targetId\":2,\"value\":3}],\"nodes\":[{\"label\":{\"text\":\"In\"},\"id\":1},{\"label\":{\"text\":\"Out\"},\"id\":2}]}," +
                "\"legend\":{\"visible\":false}," +
                "\"tooltip\":{\"nodeTemplate\":jQuery('#nodeTemplate').html()}}"),
                html);
        }

        [Fact]
        public void OrgChart_bound_to_data_renders_its_element_and_script()
        {
            // BindTo writes the items inline as dataSource.data, each Employee property under its
            // C# name, so the unset ParentId appears as null.
            var html = Kendo().OrgChart<Employee>()
                .Name("org")
                .BindTo(new[] { new Employee { Id = 1, Name = "Ann" } })
                .Editable(false)
                .ToHtmlString();

            Assert.Equal(
                "<div data-role=\"orgchart\" id=\"org\"></div>" + Script("org", "OrgChart",
                "{\"dataSource\":{\"data\":[{\"Id\":1,\"ParentId\":null,\"Name\":\"Ann\"}]},\"editable\":false}"),
                html);
        }

        [Fact]
        public void TreeMap_bound_to_data_renders_its_element_and_script()
        {
            // An anonymous object works as a data item. Its property names become the JSON keys
            // that TextField and ValueField then name.
            var html = Kendo().TreeMap()
                .Name("tiles")
                .BindTo(new[] { new { name = "A", value = 1 } })
                .TextField("name")
                .ValueField("value")
                .Colors("#fff", "#000")
                .ToHtmlString();

            Assert.Equal(
                "<div id=\"tiles\"></div>" + Script("tiles", "TreeMap",
                "{\"dataSource\":{\"data\":[{\"name\":\"A\",\"value\":1}]},\"textField\":\"name\",\"valueField\":\"value\",\"colors\":[\"#fff\",\"#000\"]}"),
                html);
        }

        [Fact]
        public void Barcode_renders_its_element_and_script()
        {
            // The Barcode div carries the class k-barcode in addition to the id.
            var html = Kendo().Barcode()
                .Name("code")
                .Value("123456")
                .Encoding(BarcodeSymbology.Code128)
                .Border(b => b.Color("#000").Width(1).DashType(ChartDashType.Dot))
                .Padding(p => p.Top(5))
                .ToHtmlString();

            Assert.Equal(
                "<div id=\"code\" class=\"k-barcode\"></div>" + Script("code", "Barcode",
                "{\"value\":\"123456\",\"type\":\"Code128\",\"border\":{\"color\":\"#000\",\"width\":1,\"dashType\":\"dot\"},\"padding\":{\"top\":5}}"),
                html);
        }

        [Fact]
        public void QRCode_renders_its_element_and_script()
        {
            // The QRCode div carries the class k-qrcode in addition to the id.
            var html = Kendo().QRCode()
                .Name("qr")
                .Value("https://example.org")
                .ErrorCorrection(QRErrorCorrectionLevel.H)
                .Encoding(QREncoding.UTF_8)
                .Border("#000", 0)
                .Overlay(o => o.Type("swiss"))
                .ToHtmlString();

            // The expected options run border, encoding, errorCorrection, value, overlay, which is
            // not the call order, so the widget fixes the order.
            Assert.Equal(
                "<div id=\"qr\" class=\"k-qrcode\"></div>" + Script("qr", "QRCode",
                "{\"border\":{\"width\":0,\"color\":\"#000\"},\"encoding\":\"UTF_8\",\"errorCorrection\":\"H\",\"value\":\"https://example.org\",\"overlay\":{\"type\":\"swiss\"}}"),
                html);
        }
    }
}
