using System.Drawing;

namespace SelteTixReports.Properties
{
    /// <summary>
    /// The program's images. The art did not come with the sources: each one is a blank placeholder, except
    /// the marks that tell something (the data quality marks and the product image of the Excel report),
    /// which are plain coloured discs.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }

        private static Bitmap Mark(int size, Color color)
        {
            Bitmap bitmap = Blank(size);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(color))
            {
                graphics.FillEllipse(brush, 1, 1, size - 2, size - 2);
            }
            return bitmap;
        }

        internal static Bitmap Check_ESS { get { return Blank(16); } }
        internal static Bitmap Connect { get { return Blank(16); } }
        internal static Bitmap Copy { get { return Blank(16); } }
        internal static Bitmap Copy1 { get { return Blank(16); } }
        internal static Bitmap ESS_256 { get { return Mark(256, Color.SeaGreen); } }
        internal static Bitmap ESS_48 { get { return Blank(48); } }
        internal static Bitmap Error { get { return Blank(16); } }
        internal static Bitmap Error16 { get { return Mark(16, Color.Red); } }
        internal static Bitmap Money { get { return Blank(16); } }
        internal static Bitmap Ok16 { get { return Mark(16, Color.LimeGreen); } }
        internal static Bitmap Server { get { return Blank(16); } }
        internal static Bitmap Wait { get { return Blank(16); } }
        internal static Bitmap Warning16 { get { return Mark(16, Color.Orange); } }
        internal static Bitmap _new { get { return Blank(16); } }
        internal static Bitmap open_icon { get { return Blank(16); } }
        internal static Bitmap print_icon { get { return Blank(16); } }
        internal static Bitmap reload_icon { get { return Blank(16); } }
        internal static Bitmap save_icon { get { return Blank(16); } }
    }
}
