/*
 * Each setting is read from appSettings on every access, and a missing key gives null. API.Send
 * puts ApiUrl in front of each page name.
 */
using System.Configuration;

namespace MyHouse
{
    /// <summary>
    /// The settings of App.config (appSettings).
    /// </summary>
    public static class Public_Config
    {
        public static string ApiUrl => ConfigurationManager.AppSettings["ApiUrl"];
        public static string WebDav_Url => ConfigurationManager.AppSettings["WebDav_Url"];
        public static string WebDav_VistorUrl => ConfigurationManager.AppSettings["WebDav_VistorUrl"];
        public static string WebDav_UserId => ConfigurationManager.AppSettings["WebDav_UserId"];
        public static string WebDav_Pwd => ConfigurationManager.AppSettings["WebDav_Pwd"];
    }
}
