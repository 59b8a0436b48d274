// Stand-in for Microsoft Word (a host program, not rebuilt): a picture in the text, kept with its bytes.
using System;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public class InlineShape
    {
        internal Story Story;
        internal readonly byte[] Data;
        internal readonly string ContentType;
        internal readonly int PixelWidth, PixelHeight;

        internal InlineShape(byte[] data, string extension)
        {
            Data = data;
            switch ((extension ?? "").ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg": ContentType = "image/jpeg"; break;
                case ".gif": ContentType = "image/gif"; break;
                case ".bmp": ContentType = "image/bmp"; break;
                case ".emf": ContentType = "image/x-emf"; break;
                case ".wmf": ContentType = "image/x-wmf"; break;
                case ".tif":
                case ".tiff": ContentType = "image/tiff"; break;
                default: ContentType = "image/png"; break;
            }
            PixelWidth = PixelHeight = 96;
            try
            {
                using (var ms = new MemoryStream(data))
                using (var img = System.Drawing.Image.FromStream(ms))
                {
                    PixelWidth = img.Width;
                    PixelHeight = img.Height;
                }
            }
            catch (Exception)
            {
                // A format the drawing library cannot read keeps a one-inch square.
            }
        }

        private InlineShape(InlineShape o)
        {
            Data = o.Data;
            ContentType = o.ContentType;
            PixelWidth = o.PixelWidth;
            PixelHeight = o.PixelHeight;
            ScaleWidth = o.ScaleWidth;
            ScaleHeight = o.ScaleHeight;
        }

        internal InlineShape CloneDetached()
        {
            return new InlineShape(this);
        }

        /// <summary>Width as a percentage of the picture's own size.</summary>
        public float ScaleWidth { get; set; } = 100;

        /// <summary>Height as a percentage of the picture's own size.</summary>
        public float ScaleHeight { get; set; } = 100;

        public Range Range
        {
            get
            {
                int i = Story.Chars.FindIndex(c => c.Shape == this);
                return new Range(Story, Math.Max(i, 0), i + 1);
            }
        }
    }
}
