using System.Drawing;

namespace DotWrapper.Properties
{
    /// <summary>
    /// The program's art. Placeholder: each image is blank (fully transparent) at its size.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap BG => new Bitmap(600, 420);

        internal static Bitmap Logo => new Bitmap(90, 90);

        internal static Bitmap Loading => new Bitmap(222, 222);

        internal static Bitmap LoadingGif => new Bitmap(200, 200);

        internal static Bitmap Success_Icon => new Bitmap(64, 64);

        internal static Bitmap Close_Icon => new Bitmap(16, 16);
    }
}
