/*
 * Plots received pulse waveforms in a ZedGraph control, with time in milliseconds and one colored
 * curve per channel, plus a text label pinned to the top-right corner of the plot area. Callers
 * size the x axis with SetXWidth, create curves with SetCurveCount, and then use Clear and
 * AddPoints; all of these turn sample indexes into time with SampleRate. The label is moved
 * whenever its text or the graph size changes, because its position depends on the current axis
 * scale.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace DormeVia
{
    public partial class ReceivedWaveformGraph : UserControl,PulseGraph
    {
        public ZedGraphControl graph;
        /// <summary>
        /// Samples per second used for every index-to-time conversion; change it before plotting,
        /// since points already added keep their old x values.
        /// </summary>
        private int sampleRate = 120000;
        /// <summary>
        /// Twelve colors, reused in order when there are more curves than colors.
        /// </summary>
        private Color[] crCurve = { Color.Blue, Color.DarkSalmon, Color.Khaki, Color.Peru, Color.Teal, Color.YellowGreen, 
                                      Color.MediumBlue,   Color.SaddleBrown,   Color.SeaGreen,    Color.Red,   Color.OliveDrab,  
                                      Color.DarkSlateBlue };

        public ReceivedWaveformGraph()
        {
            InitializeComponent();

            graph = new ZedGraphControl();
            this.Controls.Add(graph);
            graph.Dock = DockStyle.Fill;
            // The inner graph's own resize, not this control's, triggers the label placement.
            graph.SizeChanged += new EventHandler(onGraphSizeChanged);

            graph.ScrollGrace = 0;
            graph.ScrollMaxX = 0;
            graph.ScrollMaxY = 0;
            graph.ScrollMaxY2 = 0;
            graph.ScrollMinX = 0;
            graph.ScrollMinY = 0;
            graph.ScrollMinY2 = 0;

            graph.GraphPane.Title.IsVisible = false;
            graph.IsEnableVPan = false;
            graph.IsEnableVZoom = false;
            graph.IsEnableWheelZoom = false;
            graph.IsEnableZoom = false;
            graph.IsShowContextMenu = false;

            GraphPane mypane = graph.GraphPane;
            mypane.IsFontsScaled = false;
            mypane.XAxis.Title.Text = "ms";
            mypane.YAxis.Title.Text = "Volt";
            XAxis x = graph.GraphPane.XAxis;
            x.Scale.Min = 0;
            // 60 ms matches 7200 samples at the default rate; SetXWidth replaces this value.
            x.Scale.Max = 60;
            x.MinorGrid.IsVisible = false;
            x.MinorGrid.Color = Color.Pink;
            x.MajorGrid.IsVisible = false;
            x.MajorGrid.Color = Color.Pink;
            YAxis y = graph.GraphPane.YAxis;
            y.IsAxisSegmentVisible = false;
            // Only the y axis is set to auto-scale; the x axis keeps the range set here and by
            // SetXWidth.
            y.Scale.MinAuto = true;
            y.Scale.MaxAuto = true;
            y.MajorGrid.IsZeroLine = false;
            graph.AxisChange();
            graph.Invalidate();
        }

        public void ClearPulseText()
        {
            // An empty text still goes through the setter, so the label is placed again.
            FootNote = "";
        }
        public void UpdatePulseText(string text)
        {
            FootNote = text;
        }


        public void SetXWidth(int width)
        {
            // Converts a sample count to milliseconds; 7200 samples at 120000 per second gives 60
            // ms.
            this.graph.GraphPane.XAxis.Scale.Max = width / (double)SampleRate * 1000;
            this.graph.AxisChange();
            this.graph.Invalidate();
        }
        public void SetCurveCount(int count)
        {
            // Rebuilds every curve, so earlier points are lost; with 13 curves, the last one wraps
            // back to blue.
            this.graph.GraphPane.CurveList.Clear();
            for (int i = 0; i < count; i++)
            {
                this.graph.GraphPane.AddCurve(null, new PointPairList(), crCurve[i % crCurve.Length], SymbolType.None);
            }
            this.graph.Invalidate();
        }
        public void AddPoints(int channel, double[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                // Uses the same conversion as SetXWidth for each index, so sample 60 at 120000 per
                // second sits at 0.5 ms.
                this.graph.GraphPane.CurveList[channel].AddPoint((double)i / this.SampleRate * 1000, data[i]);
            }
            this.graph.AxisChange();
            this.graph.Invalidate();
        }
        public void Clear()
        {
            // Empties the points but keeps the curves and their colors, so AddPoints can refill
            // the same channels; only AddPoints or UpdateGraph refit the axes.
            for (int i = 0; i < this.graph.GraphPane.CurveList.Count; i++)
            {
                this.graph.GraphPane.CurveList[i].Clear();
            }
            this.graph.Invalidate();
        }
        public void UpdateGraph()
        {
            this.graph.AxisChange();
            this.graph.Invalidate();
        }
        public int SampleRate
        {
            get
            {
                return this.sampleRate;
            }
            set
            {
                this.sampleRate = value;
            }
        }
        public string YUnit
        {
            set
            {
                // Set-only; the y title starts as "Volt".
                this.graph.GraphPane.YAxis.Title.Text = value;
                this.graph.Invalidate();
            }
        }
        /// <summary>
        /// Shows the text in the figure panel at the top-right corner of the plot.
        /// </summary>
        public string FootNote
        {
            set
            {
                this.labelFootNote.Text = value;
                RecalculateFootNotePanelLocation();
            }
        }

        private void RecalculateFootNotePanelLocation()
        {
            this.graph.AxisChange();
            // Recomputes the pane transform for the top-right axis corner after the axes change,
            // and puts the panel's top-right corner there.
            PointF corner = this.graph.GraphPane.GeneralTransform(this.graph.GraphPane.XAxis.Scale.Max, this.graph.GraphPane.YAxis.Scale.Max, CoordType.AxisXYScale);
            this.labelFootNote.Location = new Point((int)corner.X - this.labelFootNote.Width, (int)corner.Y);
            // Refresh repaints at once instead of waiting for the next paint.
            this.Refresh();
        }

        private void onLoad(object sender, EventArgs e)
        {

        }
        private void onGraphSizeChanged(object sender, EventArgs e)
        {
            // A resize moves the plot corner, so the label is placed again.
            RecalculateFootNotePanelLocation();
        }
    }
}
