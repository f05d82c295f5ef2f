using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MyHouse.API
{
    /// <summary>
    /// An API answer: result 1 is OK, resultText is for the user, datas one value, list the rows.
    /// </summary>
    public class PostResult
    {
        readonly JObject json = new JObject();

        public PostResult(string text)
        {
            try
            {
                json = JObject.Parse(text);
                Result = json.Value<int>("result");
                ResultText = json.Value<string>("resultText") ?? "";
            }
            catch (System.Exception ex)
            {
                Result = -1;
                ResultText = ex.Message;
            }
        }

        public PostResult(int result, string resultText)
        {
            Result = result;
            ResultText = resultText;
        }

        public int Result { get; }
        public string ResultText { get; }
        public bool IsOK => Result == 1;

        /// <summary>
        /// A top-level field as text, or defaultValue where there is none.
        /// </summary>
        public string Get(string name, string defaultValue) => json[name]?.ToString() ?? defaultValue;

        /// <summary>
        /// The rows of list, every column as text; an empty table where there is none.
        /// </summary>
        public DataTable List
        {
            get
            {
                DataTable table = new DataTable();
                JObject[] rows = (json["list"] as JArray)?.OfType<JObject>().ToArray() ?? new JObject[0];
                foreach (string name in rows.SelectMany(r => r.Properties()).Select(p => p.Name).Distinct())
                {
                    table.Columns.Add(name);
                }
                foreach (JObject row in rows)
                {
                    table.Rows.Add(table.Columns.Cast<DataColumn>().Select(c => (object)row.Value<string>(c.ColumnName)).ToArray());
                }
                return table;
            }
        }
    }
}
