using System;
using System.IO;
using Xunit;

namespace MyHouse.Tests
{
    public class ApiTests
    {
        [Theory]
        [InlineData("2026-12-14", 5, 0, 23, "2027-01-23")] // statement next month
        [InlineData("2026-12-05", 5, 0, 23, "2026-12-23")] // statement on the payment day, due the same month
        [InlineData("2026-12-03", 5, 0, 3, "2027-01-03")]  // due day before the statement day: the next month
        [InlineData("2027-02-10", 31, 0, 30, "2027-03-30")] // bill day past February's end: the 28th
        [InlineData("2027-01-20", 10, 0, 31, "2027-02-28")] // due day past the month's end
        [InlineData("2026-12-14", 5, 1, 20, "2027-01-25")] // days after the statement
        public void NextRepayDate(string payDate, int billDate, int mode, int rePayDate, string due)
        {
            Assert.Equal(DateTime.Parse(due), API.API.GetNextRepayDate(DateTime.Parse(payDate).AddHours(15), billDate, mode, rePayDate));
        }

        [Fact]
        public void AFailedRequestGivesAResultThatIsNotOKWithItsReason()
        {
            var wrongApi = API.API.Post("Card", "NoSuchApi", "");
            Assert.Equal((false, -1, "未知的接口: card/NoSuchApi"), (wrongApi.IsOK, wrongApi.Result, wrongApi.ResultText));
            Assert.Equal(0, wrongApi.List.Rows.Count);

            foreach (string url in new[] { "http://127.0.0.1:9/", Public_Config.WebDav_VistorUrl + "/" })
            {
                string[] result = NewGoodsIdFrom(url);
                Assert.Equal("False", result[0]);
                Assert.NotEqual("", result[1]);
                Assert.Equal("", result[2]);
            }
        }

        /// <summary>Asks for a new goods id in an app domain whose settings point ApiUrl at url.</summary>
        static string[] NewGoodsIdFrom(string url)
        {
            string config = Path.GetTempFileName();
            File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace(Public_Config.ApiUrl, url));
            AppDomain domain = AppDomain.CreateDomain(url, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                domain.DoCallBack(NewGoodsId);
                return (string[])domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static void NewGoodsId()
        {
            API.PostResult result = API.API.Get("Goods", "GetNewGoodsId");
            AppDomain.CurrentDomain.SetData("result", new[] { result.IsOK.ToString(), result.ResultText, result.Get("datas", "") });
        }
    }
}
