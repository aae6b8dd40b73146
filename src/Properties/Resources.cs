/*
 * Loads the embedded httplink.png resource into a static Bitmap on first use of the class.
 */
using System.Drawing;

namespace HttpLinksClient.Properties
{
    internal class Resources
    {
        internal static Bitmap httplink = new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("HttpLinksClient.Properties.httplink.png"));
    }
}
