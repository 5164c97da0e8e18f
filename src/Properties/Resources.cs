/*
 * Supplies the toolbar button images. Each property builds a new blank 16 by 16 bitmap on every
 * read, so no two reads share one object.
 */
using System.Drawing;

namespace SolvoRio.IXNEDEX_COO.Properties
{
    // The button pictures: blank placeholders, the artwork is not part of this source
    internal class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap exit { get { return Blank(); } }
        internal static Bitmap document_lock { get { return Blank(); } }
        internal static Bitmap document_new { get { return Blank(); } }
        internal static Bitmap document_edit { get { return Blank(); } }
        internal static Bitmap document_delete { get { return Blank(); } }
        internal static Bitmap document_stop { get { return Blank(); } }
    }
}
