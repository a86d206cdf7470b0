/*
 * Adds a ListBox's data source, autoBind and selection settings to a caller-supplied options
 * dictionary, writing keys only where needed.
 */
using System.Collections.Generic;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    public class ListBoxSettingsSerializer
    {
        private readonly ListBox listBox;

        public ListBoxSettingsSerializer(ListBox listBox)
        {
            this.listBox = listBox;
        }

        public void Serialize(IDictionary<string, object> options)
        {
            // A data source id wins; otherwise a read URL or Custom type emits the full data
            // source config, and raw Data is used last.
            if (!string.IsNullOrEmpty(listBox.DataSourceId))
            {
                options["dataSourceId"] = listBox.DataSourceId;
            }
            else if (!string.IsNullOrEmpty(listBox.DataSource.Transport.Read.Url) || listBox.DataSource.Type.GetValueOrDefault() == DataSourceType.Custom)
            {
                options["dataSource"] = listBox.DataSource.ToJson();
            }
            else if (listBox.DataSource.Data != null)
            {
                options["dataSource"] = listBox.DataSource.Data;
            }

            // Server-type sources never auto-bind; otherwise a null AutoBind means true, and only
            // false is written.
            bool autoBind = listBox.DataSource.Type.GetValueOrDefault() != DataSourceType.Server && (listBox.AutoBind ?? true);

            if (!autoBind)
            {
                options["autoBind"] = autoBind;
            }

            if (listBox.Selectable.HasValue)
            {
                options["selectable"] = listBox.Selectable.Value.Serialize();
            }
        }
    }
}
