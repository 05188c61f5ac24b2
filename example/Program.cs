using System;
using System.Drawing;
using System.Linq;

using PlotForm;

namespace Example
{
    // A host program's part: create a PlotWin, plot two curves into it and show it until the user closes it
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // 101 points from 0 to 10 in steps of 0.1.
            double[] x = Enumerable.Range(0, 101).Select(i => i * 0.1).ToArray();
            double[] sin = x.Select(Math.Sin).ToArray();
            double[] cos = x.Select(Math.Cos).ToArray();

            var win = new PlotWin("PlotForm example", new Point(100, 100), 640, 480);
            win.ShowTime("sin and cos", x, sin, cos, "sin(x)", "cos(x)");
            // Closing only hides the window, which ends ShowDialog
            win.ShowDialog();
        }
    }
}
