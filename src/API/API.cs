using System;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace MyHouse.API
{
    /// <summary>
    /// Client of the web API server: {ApiUrl}{module}.aspx?api={api}, form-encoded requests, JSON answers.
    /// </summary>
    public static class API
    {
        public static PostResult Post(string module, string api, string data) => Post(module + ".aspx?api=" + api, data);

        /// <summary>
        /// Posts to a page such as "goods.aspx"; the api name then comes from the api field of data.
        /// </summary>
        public static PostResult Post(string page, string data) => Send(page, data);

        public static PostResult Get(string module, string api) => Send(module + ".aspx?api=" + api, null);

        /// <summary>
        /// GET when data is null, else POST. A failed request gives a result that is not OK, never a throw.
        /// </summary>
        static PostResult Send(string page, string data)
        {
            try
            {
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    string url = Public_Config.ApiUrl + page;
                    if (data == null)
                    {
                        return new PostResult(client.DownloadString(url));
                    }
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded; charset=utf-8";
                    return new PostResult(client.UploadString(url, data));
                }
            }
            catch (Exception ex)
            {
                return new PostResult(-1, ex.Message);
            }
        }

        /// <summary>
        /// Shows a failed answer's code and text.
        /// </summary>
        public static void ErrorJson(PostResult result)
        {
            MessageBox.Show(result.ResultText, "错误代码:" + result.Result, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// When a payment made on payDate is due: the statement closes on the first bill day on or after
        /// payDate; mode 0 is due on the first rePayDate day of a month after that, any other mode
        /// rePayDate days after it. A day past a month's end is that month's last day.
        /// </summary>
        public static DateTime GetNextRepayDate(DateTime payDate, int billDate, int mode, int rePayDate)
        {
            DateTime month = new DateTime(payDate.Year, payDate.Month, 1);
            DateTime bill = DayOfMonth(month, billDate);
            if (bill < payDate.Date)
            {
                bill = DayOfMonth(month.AddMonths(1), billDate);
            }
            if (mode != 0)
            {
                return bill.AddDays(rePayDate);
            }
            DateTime repay = DayOfMonth(bill, rePayDate);
            return repay > bill ? repay : DayOfMonth(bill.AddMonths(1), rePayDate);
        }

        /// <summary>
        /// The given day in the month of month; a day past that month's end is its last day.
        /// </summary>
        public static DateTime DayOfMonth(DateTime month, int day) =>
            new DateTime(month.Year, month.Month, Math.Min(day, DateTime.DaysInMonth(month.Year, month.Month)));
    }
}
