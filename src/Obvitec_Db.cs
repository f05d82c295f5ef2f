using System.Configuration;
using System.Data;
using ryCommon;

namespace MyHouse
{
    public static class Obvitec_Db
    {
        /// <summary>
        /// The signed-in user, saved as a new goods' AddUser.
        /// </summary>
        public static int UserId => ConfigurationManager.AppSettings["UserId"].ToInt();

        /// <summary>
        /// The location's IdPath with its own id added, for example ",2,5,9,"; "" when it names no location.
        /// </summary>
        public static string GetLocationIdPath(int id)
        {
            DataTable dt = API.API.Post("Goods", "GetLocation", "id=" + id).List;
            if (dt.Rows.Count == 0)
            {
                return "";
            }
            return dt.Rows[0]["IdPath"].ToString() + id + ",";
        }
    }
}
