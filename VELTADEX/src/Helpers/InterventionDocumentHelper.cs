using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace VELTADEX.Helpers
{
    public static class InterventionDocumentHelper
    {
        /// <summary>
        /// One thumbnail per file of a report's Documents or Images ({documentId: metadata}), keyed by
        /// the document id. The files are not downloaded, so every thumbnail is the same file mark.
        /// </summary>
        public static ImageList GetThumbnails(string documents)
        {
            var images = new ImageList { ImageSize = new Size(48, 48), ColorDepth = ColorDepth.Depth32Bit };
            foreach (var document in JObject.Parse(documents).Properties())
            {
                var thumbnail = new Bitmap(48, 48);
                using (var graphics = Graphics.FromImage(thumbnail))
                {
                    graphics.FillRectangle(Brushes.White, 8, 2, 32, 44);
                    graphics.DrawRectangle(Pens.Gray, 8, 2, 32, 44);
                }
                images.Images.Add(document.Name, thumbnail);
            }
            return images;
        }
    }
}
