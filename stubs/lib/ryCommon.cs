// Stand-in for the outside library ryCommon: only the members that the program calls,
// written from those calls.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace ryCommon
{
    /// <summary>Conversions of values and DataRow cells; times are Unix seconds in local time.</summary>
    public static class VarExtension
    {
        static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static int ToInt(this object value) => ToInt(value, int.MinValue, int.MaxValue, 0);

        public static int ToInt(this object value, int min, int max, int defaultValue)
        {
            if (!double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out double d)
                || d < min || d > max)
            {
                return defaultValue;
            }
            return (int)d;
        }

        public static long ToInt64(this object value) =>
            long.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out long l) ? l : 0;

        public static long ToInt64(this DateTime time) => (long)(time.ToUniversalTime() - Epoch).TotalSeconds;

        public static DateTime ToDateTime(this long seconds) => Epoch.AddSeconds(seconds).ToLocalTime();

        public static decimal ToDecimal(this object value) =>
            decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal d) ? d : 0;

        public static bool ToBool(this object value)
        {
            string s = Convert.ToString(value, CultureInfo.InvariantCulture);
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        public static int IndexOfEx(this string text, string value) => text.IndexOf(value, StringComparison.OrdinalIgnoreCase);
    }

    public static class RyDate
    {
        /// <summary>Calendar months from the month of start to the month of end.</summary>
        public static int GetMonthCount(DateTime start, DateTime end) => (end.Year - start.Year) * 12 + end.Month - start.Month;
    }

    public class ModalForm
    {
        /// <summary>Ends a dialog with the given result; mr is the modal host, where there is one.</summary>
        public static void SetDialogResult(Form form, ModalForm mr, DialogResult result)
        {
            form.DialogResult = result;
        }
    }

    public static class RyImage
    {
        /// <summary>Loads a picture without keeping its file open; null when it cannot.</summary>
        public static Image LoadPic(string path)
        {
            try
            {
                return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static void SaveHighQualityImage(Image image, string path)
        {
            using (FileStream stream = File.Create(path))
            {
                image.Save(stream, ImageFormat.Png);
            }
        }
    }
}

namespace ryCommon._SCREEN_CAPTURE
{
    public class ScreenCapture
    {
        /// <summary>Returns a picture of the whole screen.</summary>
        public Bitmap StartCapture(bool hideForms)
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            return bitmap;
        }
    }
}
