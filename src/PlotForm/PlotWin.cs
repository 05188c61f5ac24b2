/*
 * Displays line charts in a window that callers can title, place and size. The docked OxyPlot view
 * comes from the designer part of this class. Each ShowTime overload builds a new PlotModel from
 * parallel arrays, pairing the shared X array with one or more Y arrays, and swaps it into the
 * view, so the previous chart is discarded. Closing by the user only hides the window, so the same
 * instance can be shown and fed again.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using OxyPlot;
using OxyPlot.Series;
using OxyPlot.WindowsForms;
using System.Drawing;
using System.ServiceProcess;

namespace PlotForm
{
    public partial class PlotWin : Form
    {
        public PlotWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies title, position and size after InitializeComponent, overriding the designer's
        /// defaults.
        /// </summary>
        public PlotWin(string title, Point StartPoint, Int32 FormWidth, Int32 FormHeight)
        {
            InitializeComponent();

            Text = title;
            // Location is only honoured at first show when StartPosition is Manual, so it is set
            // before Location.
            StartPosition = FormStartPosition.Manual;
            Location = StartPoint;
            Size = new Size(FormWidth, FormHeight);
        }

        //设置窗口标题
        public void SetTitle(string title)
        {
            Text = title;
        }

        //设置窗口起始位置
        public void SetPosition(Point StartPoint)
        {
            StartPosition = FormStartPosition.Manual;
            Location = StartPoint;
        }

        public void SetSize(Int32 FormWidth, Int32 FormHeight)
        {
            // Size is the outer window size including borders, not the client area.
            Size = new Size(FormWidth, FormHeight);
        }

        //设置窗口起始位置以及宽度与高度
        public void SetPosition(string title, Point StartPoint, Int32 FormWidth, Int32 FormHeight)
        {
            Text = title;
            StartPosition = FormStartPosition.Manual;
            Location = StartPoint;
            Size = new Size(FormWidth, FormHeight);
        }

        //显示帧数据
        public void ShowTime(string title, double[] Xdata, double[] Ydata)
        {
            //自定义PlotModel   
            var plotModel = new PlotModel { Title = title };

            var lineSer = new LineSeries();

            // Stops at the shorter array, so extra values are ignored; e.g. 5 X values and 3 Y
            // values give 3 points. A null array throws here.
            for (Int32 i = 0; i < Math.Min(Xdata.Length, Ydata.Length); i++)
            {
                lineSer.Points.Add(new DataPoint(Xdata[i], Ydata[i]));
            }
            plotModel.Series.Add(lineSer);

            // Assigning a new model replaces whatever chart the view showed before.
            plot1.Model = plotModel;
        }

        //显示多条数据1
        public void ShowTime(string title, double[] Xdata, double[] Ydata1, double[] Ydata2, string Legend1, string Legend2)
        {
            //自定义PlotModel   
            var plotModel = new PlotModel { Title = title };

            //自定义线     
            LineSeries lineSer1 = new LineSeries();
            LineSeries lineSer2 = new LineSeries();

            // The bound is the shortest of the three arrays, so both lines always have the same
            // number of points.
            for (Int32 i = 0; i < Math.Min(Xdata.Length, Math.Min(Ydata1.Length, Ydata2.Length)); i++)
            {
                lineSer1.Points.Add(new DataPoint(Xdata[i], Ydata1[i]));
                lineSer2.Points.Add(new DataPoint(Xdata[i], Ydata2[i]));
            }

            lineSer1.Title = Legend1;
            lineSer2.Title = Legend2;

            //把线添加到PlotModel中   
            plotModel.Series.Add(lineSer1);
            plotModel.Series.Add(lineSer2);

            //图列位置  
            plotModel.LegendOrientation = LegendOrientation.Horizontal;
            // The legend sits outside the plot area with its entries in a row, so it does not
            // cover the two lines.
            plotModel.LegendPlacement = LegendPlacement.Outside;

            // PlotView加载该模型   
            plot1.Model = plotModel;
        }


        //显示多条数据2
        public void ShowTime(string title, double[] Xdata, double[] Ydata1, double[] Ydata2, double[] Ydata3, double[] Ydata4,
                                                            string Legend1, string Legend2, string Legend3, string Legend4)
        {
            //自定义PlotModel   
            var plotModel = new PlotModel { Title = title };

            //自定义线     
            LineSeries lineSer1 = new LineSeries();
            LineSeries lineSer2 = new LineSeries();
            LineSeries lineSer3 = new LineSeries();
            LineSeries lineSer4 = new LineSeries();

            // The count is the smallest of the five lengths; e.g. lengths 10, 8, 9, 10 and 7 give
            // 7 points per line.
            Int32 count = Math.Min(Math.Min(Xdata.Length, Ydata1.Length), Math.Min(Math.Min(Ydata2.Length, Ydata3.Length), Ydata4.Length));
            for (Int32 i = 0; i < count; i++)
            {
                lineSer1.Points.Add(new DataPoint(Xdata[i], Ydata1[i]));
                lineSer2.Points.Add(new DataPoint(Xdata[i], Ydata2[i]));
                lineSer3.Points.Add(new DataPoint(Xdata[i], Ydata3[i]));
                lineSer4.Points.Add(new DataPoint(Xdata[i], Ydata4[i]));
            }

            lineSer1.Title = Legend1;
            lineSer2.Title = Legend2;
            lineSer3.Title = Legend3;
            lineSer4.Title = Legend4;

            //把线添加到PlotModel中   
            plotModel.Series.Add(lineSer1);
            plotModel.Series.Add(lineSer2);
            plotModel.Series.Add(lineSer3);
            plotModel.Series.Add(lineSer4);

            //图列位置  
            plotModel.LegendOrientation = LegendOrientation.Vertical;

            // PlotView加载该模型   
            plot1.Model = plotModel;
        }


        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);            

            // Only a close started by the user is cancelled; other close reasons, such as
            // application exit, still close the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                // Hiding keeps the form and its plot view alive, so callers can show it again
                // later.
                Hide();
            }
        }
    }

}
