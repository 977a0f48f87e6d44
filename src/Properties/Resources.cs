/*
 * Serves the screens' images and strings as static properties. Every image property calls Blank,
 * which builds a new 16 by 16 bitmap on each read; the string properties return fixed values.
 */
using System.Drawing;

namespace Zalvalix.MelveTec.Software.DriveScan.Properties
{
    /// <summary>
    /// The images the screens show are blank placeholders; the strings hold the values their users need
    /// (traceData, traceVolt: the value type of a MyNumber, "1" whole numbers).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// A new Bitmap(16, 16) uses the 32-bit ARGB format with every pixel zero, so it draws as
        /// fully transparent.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static string traceChannels { get { return ""; } }
        /// <summary>
        /// As a MyNumber ValueType, "1" makes CheckText accept only text that parses as a long,
        /// e.g. "-12" but not "1.5".
        /// </summary>
        internal static string traceData { get { return "1"; } }
        internal static string traceVolt { get { return "1"; } }

        /// <summary>
        /// Each read returns a different Bitmap that nothing else holds, so disposing one does not
        /// affect other users, and reading a property in a loop allocates a new bitmap every time.
        /// </summary>
        internal static Bitmap Add { get { return Blank(); } }
        internal static Bitmap Album_icon { get { return Blank(); } }
        internal static Bitmap Bitmap1 { get { return Blank(); } }
        internal static Bitmap Bitmap_up { get { return Blank(); } }
        internal static Bitmap Down { get { return Blank(); } }
        internal static Bitmap I_O_Status { get { return Blank(); } }
        internal static Bitmap Read { get { return Blank(); } }
        internal static Bitmap Up { get { return Blank(); } }
        internal static Bitmap check { get { return Blank(); } }
        internal static Bitmap close { get { return Blank(); } }
        internal static Bitmap controlDrive { get { return Blank(); } }
        internal static Bitmap databaseChange { get { return Blank(); } }
        internal static Bitmap delete_all { get { return Blank(); } }
        internal static Bitmap export_excel { get { return Blank(); } }
        internal static Bitmap faultRecord { get { return Blank(); } }
        internal static Bitmap fault_reset { get { return Blank(); } }
        internal static Bitmap import_excel { get { return Blank(); } }
        internal static Bitmap logo { get { return Blank(); } }
        internal static Bitmap none { get { return Blank(); } }
        internal static Bitmap pause { get { return Blank(); } }
        internal static Bitmap project { get { return Blank(); } }
        internal static Bitmap run { get { return Blank(); } }
        internal static Bitmap run1 { get { return Blank(); } }
        internal static Bitmap save_all { get { return Blank(); } }
        internal static Bitmap spin_up2 { get { return Blank(); } }
        internal static Bitmap store { get { return Blank(); } }
        internal static Bitmap update { get { return Blank(); } }
        internal static Bitmap waveform { get { return Blank(); } }
        internal static Bitmap write { get { return Blank(); } }
    }
}
