/*
 * Builds the bitmap once, in the constructor, and CurveImage returns that same bitmap. The
 * constructor maps each point from the min–max range of the whole array onto the pixel grid, then
 * draws the marker lines and the blue polyline over it.
 */
using System.Drawing;
using System.Linq;

namespace zentador
{
    /// <summary>
    /// Draws a trace (distance across, dB up) into a bitmap, scaled to the points' range, with a
    /// vertical marker at each cursor distance that is not 0.
    /// </summary>
    public class Curve
    {
        /// <summary>
        /// Both marks are static, so every Curve shares them; they must be set before a Curve is
        /// constructed, because the constructor reads them only once.
        /// </summary>
        public static float _mark_a;
        public static float _mark_b;

        private readonly Bitmap image;

        public Curve(PointF[] points, int width, int height)
        {
            image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                g.DrawRectangle(Pens.Gray, 0, 0, width - 1, height - 1);
                if (points.Length == 0)
                    return;
                float minX = points.Min(p => p.X), maxX = points.Max(p => p.X);
                float minY = points.Min(p => p.Y), maxY = points.Max(p => p.Y);
                // If every point has the same X or Y, the span falls back to 1 so the scale stays
                // finite; for example, all Y equal to -30 puts the whole trace on the top edge.
                float spanX = maxX > minX ? maxX - minX : 1, spanY = maxY > minY ? maxY - minY : 1;
                float sx = (width - 1) / spanX, sy = (height - 1) / spanY;
                foreach (float mark in new[] { _mark_a, _mark_b })
                    if (mark != 0)
                        g.DrawLine(Pens.Red, (mark - minX) * sx, 0, (mark - minX) * sx, height);
                // Y is flipped by maxY - p.Y so larger values plot higher, and a single point
                // draws no line.
                if (points.Length > 1)
                    g.DrawLines(Pens.Blue, points.Select(p => new PointF((p.X - minX) * sx, (maxY - p.Y) * sy)).ToArray());
            }
        }

        public Bitmap CurveImage
        {
            get { return image; }
        }
    }
}
