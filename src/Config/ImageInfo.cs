using System.Drawing;

namespace MyHouse.Config
{
    /// <summary>
    /// A goods picture: the image, its path in the store (Url) and, before it is uploaded, its local file (Path).
    /// </summary>
    public class ImageInfo
    {
        public Image Image { get; set; }
        public string Url { get; set; } = "";
        public string Path { get; set; } = "";
    }
}
