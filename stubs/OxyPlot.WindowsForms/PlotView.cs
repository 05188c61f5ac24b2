// Stands in for the OxyPlot.WindowsForms package, which the NuGet registry here does not serve.
// Written from PlotForm's calls: a Control that shows a PlotModel, laid out by OxyPlot.Core and
// drawn with System.Drawing. It holds the pan and zoom cursors but does not pan or zoom.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace OxyPlot.WindowsForms
{
    public class PlotView : Control
    {
        private PlotModel model;

        public PlotView()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public PlotModel Model
        {
            get { return model; }
            // The model is stored without being attached to this view, whereas the OxyPlot
            // PlotView attaches it and throws if another view already uses it.
            set
            {
                model = value;
                Invalidate();
            }
        }

        public Cursor PanCursor { get; set; }

        public Cursor ZoomHorizontalCursor { get; set; }

        public Cursor ZoomRectangleCursor { get; set; }

        public Cursor ZoomVerticalCursor { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The model is updated on every paint here, whereas the OxyPlot PlotView updates it
            // only after the plot has been invalidated.
            if (model != null)
            {
                ((IPlotModel)model).Update(true);
                ((IPlotModel)model).Render(new GraphicsRenderContext(e.Graphics), Width, Height);
            }
        }
    }

    // Draws what OxyPlot.Core lays out on a System.Drawing.Graphics
    internal class GraphicsRenderContext : RenderContextBase
    {
        private readonly Graphics graphics;

        public GraphicsRenderContext(Graphics Target)
        {
            graphics = Target;
        }

        /// <summary>
        /// Dash array, line join and aliasing are ignored here, so every line is drawn solid with
        /// the Graphics default join and smoothing; the OxyPlot render context applies all three.
        /// </summary>
        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin, bool aliased)
        {
            if (points.Count > 1 && stroke.IsVisible())
            {
                using (var pen = new Pen(ToColor(stroke), (float)thickness))
                {
                    graphics.DrawLines(pen, ToPoints(points));
                }
            }
        }

        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin, bool aliased)
        {
            var screen = ToPoints(points);
            if (fill.IsVisible())
            {
                using (var brush = new SolidBrush(ToColor(fill)))
                {
                    graphics.FillPolygon(brush, screen);
                }
            }
            if (stroke.IsVisible() && thickness > 0)
            {
                using (var pen = new Pen(ToColor(stroke), (float)thickness))
                {
                    graphics.DrawPolygon(pen, screen);
                }
            }
        }

        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight, double rotate, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
        {
            if (string.IsNullOrEmpty(text) || !fill.IsVisible())
            {
                return;
            }
            using (var font = ToFont(fontFamily, fontSize, fontWeight))
            using (var brush = new SolidBrush(ToColor(fill)))
            {
                var size = graphics.MeasureString(text, font);
                var state = graphics.Save();
                graphics.TranslateTransform((float)p.X, (float)p.Y);
                graphics.RotateTransform((float)rotate);
                // Left/Top = -1, Center/Middle = 0, Right/Bottom = 1: shift by none, half or all of the size
                graphics.DrawString(text, font, brush, -((Int32)halign + 1) * size.Width / 2, -((Int32)valign + 1) * size.Height / 2);
                graphics.Restore(state);
            }
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            if (string.IsNullOrEmpty(text))
            {
                return OxySize.Empty;
            }
            using (var font = ToFont(fontFamily, fontSize, fontWeight))
            {
                var size = graphics.MeasureString(text, font);
                return new OxySize(size.Width, size.Height);
            }
        }

        private static Font ToFont(string FontFamily, double FontSize, double FontWeight)
        {
            return new Font(FontFamily, (float)FontSize, FontWeight >= FontWeights.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
        }

        private static Color ToColor(OxyColor Color)
        {
            return System.Drawing.Color.FromArgb(Color.A, Color.R, Color.G, Color.B);
        }

        private static PointF[] ToPoints(IList<ScreenPoint> Points)
        {
            return Points.Select(p => new PointF((float)p.X, (float)p.Y)).ToArray();
        }
    }
}
