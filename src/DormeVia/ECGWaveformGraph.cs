/*
 * Wraps a ZedGraph control as a fixed, non-zoomable plot of one waveform curve, with the x axis in
 * seconds. The constructor creates the only curve, at index 0; Clear empties it and UpdateGraph
 * appends to it, so a redraw is Clear followed by UpdateGraph.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZedGraph;

namespace DormeVia
{
    public partial class ECGWaveformGraph : UserControl
    {
        public ZedGraphControl graph;
        public ECGWaveformGraph()
        {
            InitializeComponent();
            graph = new ZedGraphControl();
            this.Controls.Add(graph);
            graph.Dock = DockStyle.Fill;
            // Zero scroll ranges, together with the disabled pan, zoom and context menu, keep the
            // view fixed to the data.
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

            mypane.XAxis.Title.IsVisible = false;
            mypane.YAxis.Title.IsVisible = false;
            XAxis x = graph.GraphPane.XAxis;
            x.Scale.Min = 0;
            x.Scale.Max = 10;
            // The Min and Max above are only starting values; with auto scaling on, AxisChange
            // refits the axes to the points.
            x.Scale.MinAuto = true;
            x.Scale.MaxAuto = true;
            x.MinorGrid.IsVisible = false;
            x.MinorGrid.Color = Color.Pink;
            x.MajorGrid.IsVisible = false;
            x.MajorGrid.Color = Color.Pink;
            YAxis y = graph.GraphPane.YAxis;
            y.IsAxisSegmentVisible = false;
            y.Scale.Min = 0;
            y.Scale.Max = 5;
            y.Scale.MinAuto = true;
            y.Scale.MaxAuto = true;
            y.MajorGrid.IsZeroLine = false;

            // Clear and UpdateGraph both address CurveList[0], so this curve must exist before
            // either is called.
            graph.GraphPane.AddCurve(null, new PointPairList(), Color.Black, SymbolType.None);
            graph.AxisChange();
            graph.Invalidate();
        }

        public void Clear()
        {
            if (graph == null)
            {
                return;
            }
            graph.GraphPane.CurveList[0].Clear();
            graph.AxisChange();
            graph.Invalidate();
        }
        public void UpdateGraph(uint sampleRate, double[] data)
        {
            if (graph == null || data == null)
            {
                return;
            }
            for (int i = 0; i < data.Length; i++)
            {
                // x is the sample index divided by the rate, in seconds; at 250 samples per
                // second, sample 500 plots at 2.0.
                graph.GraphPane.CurveList[0].AddPoint((double)i / sampleRate, data[i]);
            }
            graph.AxisChange();
            graph.Invalidate();
        }
        //fit the length of graph
        private void onSizeChanged(object sender, EventArgs e)
        {
            if (graph == null)
            {
                return;
            }
            // Recomputes the axis layout for the new size before repainting.
            graph.AxisChange();
            graph.Invalidate();
        }
    }
}
