// Stand-in for the outside library ryCommonDb: collects fields and builds form-encoded text from them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ryCommonDb
{
    public class RyQuickSQL
    {
        readonly List<KeyValuePair<string, object>> fields = new List<KeyValuePair<string, object>>();

        /// <summary>The table name is the server's business: the post data carries the fields alone.</summary>
        public RyQuickSQL(string tableName)
        {
        }

        /// <summary>Adds a field; a name already added gets the new value in its place.</summary>
        public void AddField(string name, object value)
        {
            int index = fields.FindIndex(f => f.Key == name);
            var field = new KeyValuePair<string, object>(name, value);
            if (index >= 0) fields[index] = field; else fields.Add(field);
        }

        public string GetPostData() => string.Join("&", fields.Select(f =>
            Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(Convert.ToString(f.Value, CultureInfo.InvariantCulture) ?? "")));
    }
}
