// Stand-in for the Crystal Reports Windows Forms viewer (CrystalDecisions.Windows.Forms), which no
// registry serves; 013's CrystalReportControl hosts it in a WindowsFormsHost. A renderer is not
// rebuilt: the viewer shows its ReportSource's plain form (the stand-in ReportDocument's title,
// parameters and tables as text) at the zoom asked for, scrolling when it is larger than the
// control. It has no tool panel, group tree, status bar or buttons, so those settings are only
// kept. It holds only the members 013 calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None
    }

    public class DrillEventArgs : EventArgs
    {
    }

    public class CrystalReportViewer : ScrollableControl
    {
        private object reportSource;
        private int zoom = 100;
        private TotallerNodeID drillNode;

        public CrystalReportViewer()
        {
            BackColor = Color.White;
            AutoScroll = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public object ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; drillNode = null; Relayout(); }
        }

        public bool DisplayStatusBar { get; set; }
        public bool DisplayBackgroundEdge { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public int ToolPanelWidth { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }
        public bool EnableDrillDown { get; set; }
        public bool ShowParameterPanelButton { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowRefreshButton { get; set; }

        /// <summary>1 fits the page width to the control, 2 the whole report; other values are percent.</summary>
        public void Zoom(int ZoomLevel)
        {
            zoom = ZoomLevel;
            Relayout();
        }

        /// <summary>With drill-down on, the node's group becomes the one shown as the heading.</summary>
        public void DrillDownOnGroup(TotallerNodeID node)
        {
            if (!EnableDrillDown) return;
            drillNode = node;
            Relayout();
        }

        private string[] Lines()
        {
            var report = reportSource as ReportDocument;
            if (report == null || !report.IsLoaded) return new string[0];
            var lines = report.TextLines();
            if (drillNode != null) lines.Insert(1, "Group: " + drillNode.GroupName);
            return lines.ToArray();
        }

        private Font ZoomFont(Graphics g, string[] lines)
        {
            using (var baseFont = new Font("Courier New", 10))
            {
                var size = Measure(g, baseFont, lines);
                float scale = zoom / 100f;
                if (zoom == 1 && size.Width > 0) scale = ClientSize.Width / size.Width;
                else if (zoom == 2 && size.Width > 0 && size.Height > 0) scale = Math.Min(ClientSize.Width / size.Width, ClientSize.Height / size.Height);
                return new Font("Courier New", Math.Max(1f, 10 * scale));
            }
        }

        private static SizeF Measure(Graphics g, Font font, string[] lines)
        {
            float width = 0;
            foreach (var line in lines) width = Math.Max(width, g.MeasureString(line, font).Width);
            return new SizeF(width, lines.Length * font.GetHeight(g));
        }

        private void Relayout()
        {
            if (!IsHandleCreated) return;
            var lines = Lines();
            using (var g = CreateGraphics())
            using (var font = ZoomFont(g, lines))
                AutoScrollMinSize = Size.Ceiling(Measure(g, font, lines));
            Invalidate();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Relayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var lines = Lines();
            using (var font = ZoomFont(e.Graphics, lines))
            {
                float height = font.GetHeight(e.Graphics);
                for (int i = 0; i < lines.Length; i++)
                    e.Graphics.DrawString(lines[i], font, Brushes.Black, AutoScrollPosition.X, AutoScrollPosition.Y + i * height);
            }
        }
    }
}
