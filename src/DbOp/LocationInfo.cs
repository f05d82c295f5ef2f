/*
 * Data record for one location in a tree, with a parent link, an ancestor ID path, a child count
 * and a formatted add time.
 */
using System;

namespace MyHouse.DbOp
{
    class LocationInfo
    {
        public int Id { get; set; }
        /// <summary>
        /// 父ID
        /// </summary>
        public int ParentId { get; set; } = 0;
        /// <summary>
        /// 父集ID路径
        /// </summary>
        public string IdPath { get; set; } = "";
        public string SN { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 下级栏目数
        /// </summary>
        public int ChildrenCount { get; set; } = 0;
        public string Des { get; set; } = "";
        public DateTime AddTime { get; set; }
        /// <summary>
        /// Recomputed on each read, with no stored copy; dddd adds the full weekday name in the
        /// current culture, so the text differs between cultures.
        /// </summary>
        public string AddTimeStr { get => AddTime.ToString("yyyy-MM-dd dddd HH:mm:ss"); }
        public string Img { get; set; } = "";
    }
}
