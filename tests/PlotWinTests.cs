/*
 * NUnit tests that build PlotWin windows, call their public methods and then check the window's
 * title, location and size and the PlotModel held by its single PlotView. The helpers Shown,
 * Curves and Placement turn that state into plain values, so most assertions compare one array.
 * Shown throws through Single if the window holds zero or more than one PlotView. Every test wraps
 * its window in a using block, so the window is disposed even when an assertion fails.
 */
using System.Drawing;
using System.Linq;
using System.Threading;

using NUnit.Framework;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.WindowsForms;

namespace PlotForm.Tests
{
    // Drives PlotWin as a host program would and reads the model it hands its PlotView
    [TestFixture, Apartment(ApartmentState.STA)]
    public class PlotWinTests
    {
        /// <summary>
        /// These are three-point inputs shared by the tests; a curve built from X and Y reads as
        /// 0/5,1/6,2/7 in the format Curves produces.
        /// </summary>
        private static readonly double[] X = { 0, 1, 2 };
        private static readonly double[] Y = { 5, 6, 7 };

        private static PlotModel Shown(PlotWin Win)
        {
            return Win.Controls.OfType<PlotView>().Single().Model;
        }

        // Each curve as "legend:x/y,x/y,..."
        private static string[] Curves(PlotWin Win)
        {
            // Cast throws if any series is not a LineSeries, and an untitled series puts nothing
            // before the colon, so a single curve reads as ":0/5,1/6,2/7".
            return Shown(Win).Series.Cast<LineSeries>()
                .Select(s => s.Title + ":" + string.Join(",", s.Points.Select(p => p.X + "/" + p.Y))).ToArray();
        }

        private static object[] Placement(PlotWin Win)
        {
            // The three values are packed into an array, so one EqualTo checks title, location and
            // size together, element by element.
            return new object[] { Win.Text, Win.Location, Win.Size };
        }

        [Test]
        public void PlacesAndSizesTheWindow()
        {
            using (var win = new PlotWin("first", new Point(10, 20), 300, 200))
            {
                Assert.That(Placement(win), Is.EqualTo(new object[] { "first", new Point(10, 20), new Size(300, 200) }));
                win.SetTitle("second");
                win.SetPosition(new Point(30, 40));
                win.SetSize(320, 220);
                Assert.That(Placement(win), Is.EqualTo(new object[] { "second", new Point(30, 40), new Size(320, 220) }));
                // The four-argument overload is expected to set all three values at once, matching
                // the three separate setters called above.
                win.SetPosition("third", new Point(50, 60), 340, 240);
                Assert.That(Placement(win), Is.EqualTo(new object[] { "third", new Point(50, 60), new Size(340, 240) }));
            }
        }

        [Test]
        public void PlotsOneCurve()
        {
            using (var win = new PlotWin())
            {
                win.ShowTime("one", X, Y);
                Assert.That(Shown(win).Title, Is.EqualTo("one"));
                // One y array with no legend name is expected to give one untitled series that
                // pairs X[i] with Y[i].
                Assert.That(Curves(win), Is.EqualTo(new[] { ":0/5,1/6,2/7" }));
            }
        }

        [Test]
        public void PlotsTwoCurvesWithHorizontalLegendOutside()
        {
            using (var win = new PlotWin())
            {
                win.ShowTime("two", X, Y, new double[] { 8, 9, 10 }, "a", "b");
                var model = Shown(win);
                Assert.That(model.Title, Is.EqualTo("two"));
                Assert.That(Curves(win), Is.EqualTo(new[] { "a:0/5,1/6,2/7", "b:0/8,1/9,2/10" }));
                Assert.That(model.LegendOrientation, Is.EqualTo(LegendOrientation.Horizontal));
                Assert.That(model.LegendPlacement, Is.EqualTo(LegendPlacement.Outside));
            }
        }

        [Test]
        public void PlotsFourCurvesWithVerticalLegend()
        {
            using (var win = new PlotWin())
            {
                // The four y arrays come before the four legend names; with four curves the legend
                // is expected to be vertical, unlike the horizontal legend in the two-curve case.
                win.ShowTime("four", X, Y, new double[] { 1, 2, 3 }, new double[] { 4, 4, 4 }, new double[] { 0, 9, 0 }, "a", "b", "c", "d");
                var model = Shown(win);
                Assert.That(model.Title, Is.EqualTo("four"));
                Assert.That(Curves(win), Is.EqualTo(new[] { "a:0/5,1/6,2/7", "b:0/1,1/2,2/3", "c:0/4,1/4,2/4", "d:0/0,1/9,2/0" }));
                Assert.That(model.LegendOrientation, Is.EqualTo(LegendOrientation.Vertical));
            }
        }

        [Test]
        public void UnequalArraysPlotUpToTheShortest()
        {
            var shorter = new double[] { 3, 4 };
            using (var win = new PlotWin())
            {
                // X has three values and shorter has two, so the curve stops after two points and
                // gives 0/3,1/4.
                win.ShowTime("", X, shorter);
                Assert.That(Curves(win), Is.EqualTo(new[] { ":0/3,1/4" }));
                win.ShowTime("", X, Y, shorter, "a", "b");
                Assert.That(Curves(win), Is.EqualTo(new[] { "a:0/5,1/6", "b:0/3,1/4" }));
                // Only the third array is short here, yet every curve is cut to two points, so the
                // shortest of all the arrays sets the length.
                win.ShowTime("", X, Y, Y, shorter, Y, "a", "b", "c", "d");
                Assert.That(Curves(win), Is.EqualTo(new[] { "a:0/5,1/6", "b:0/5,1/6", "c:0/3,1/4", "d:0/5,1/6" }));
            }
        }

        [Test]
        public void UserClosingHidesTheWindowForReuse()
        {
            using (var win = new PlotWin())
            {
                win.Show();
                // Close on a shown modeless form normally disposes it, but here the window must
                // stay undisposed and only hidden, so the same object can be plotted into and
                // shown again.
                win.Close();
                Assert.That(new[] { win.Visible, win.IsDisposed }, Is.EqualTo(new[] { false, false }));
                win.ShowTime("again", X, Y);
                win.Show();
                Assert.That(win.Visible, Is.True);
                Assert.That(Shown(win).Title, Is.EqualTo("again"));
            }
        }
    }
}
