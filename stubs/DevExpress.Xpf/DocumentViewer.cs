// Stand-in for the DevExpress WPF document viewer and PDF viewer controls (DevExpress.Xpf.DocumentViewer,
// DevExpress.Xpf.PdfViewer), which no registry serves; 013's CustomerDocumentControl and
// PendingDocsWindow place dxpdf:PdfViewerControl in XAML. A renderer is not rebuilt: the viewer
// opens a PDF (read into memory, so the file stays free to be overwritten), shows the text of one
// page at a time, pages and scrolls through it with its commands, and closes it. Page text is read
// with PdfPig. It holds only the members 013 calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/pdf", "DevExpress.Xpf.PdfViewer")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/carousel", "DevExpress.Xpf.Carousel")]

namespace DevExpress.Xpf.DocumentViewer
{
    public enum ZoomMode
    {
        ActualSize,
        PageLevel
    }

    public enum ScrollCommand
    {
        LineUp,
        LineDown
    }

    internal class ViewerCommand : ICommand
    {
        private readonly Action<object> execute;
        public ViewerCommand(Action<object> execute) { this.execute = execute; }
        public event EventHandler CanExecuteChanged { add { } remove { } }
        public bool CanExecute(object parameter) { return true; }
        public void Execute(object parameter) { execute(parameter); }
    }

    public class DocumentViewerControl : ContentControl
    {
        private readonly ScrollViewer scroller = new ScrollViewer { HorizontalScrollBarVisibility = ScrollBarVisibility.Auto };
        private readonly Viewbox fit = new Viewbox { Stretch = Stretch.Uniform, StretchDirection = StretchDirection.Both };
        private readonly TextBlock page = new TextBlock { FontFamily = new FontFamily("Courier New"), Margin = new Thickness(8) };
        private IList<string> pages = new string[0];
        private int current;
        private ZoomMode zoomMode;

        public DocumentViewerControl()
        {
            Content = scroller;
            scroller.Content = page;
            CloseDocumentCommand = new ViewerCommand(p => { pages = new string[0]; current = 0; Show(); });
            NextPageCommand = new ViewerCommand(p => { if (current + 1 < pages.Count) { current++; Show(); } });
            PreviousPageCommand = new ViewerCommand(p => { if (current > 0) { current--; Show(); } });
            ScrollCommand = new ViewerCommand(p =>
            {
                if (p is DevExpress.Xpf.DocumentViewer.ScrollCommand && (DevExpress.Xpf.DocumentViewer.ScrollCommand)p == DevExpress.Xpf.DocumentViewer.ScrollCommand.LineUp) scroller.LineUp();
                else scroller.LineDown();
            });
        }

        public ICommand CloseDocumentCommand { get; private set; }
        public ICommand NextPageCommand { get; private set; }
        public ICommand PreviousPageCommand { get; private set; }
        public ICommand ScrollCommand { get; private set; }

        /// <summary>PageLevel fits the whole page in the control; ActualSize shows it at its own size.</summary>
        public ZoomMode ZoomMode
        {
            get { return zoomMode; }
            set
            {
                zoomMode = value;
                scroller.Content = null;
                fit.Child = null;
                if (value == ZoomMode.PageLevel) { fit.Child = page; scroller.Content = fit; }
                else scroller.Content = page;
            }
        }

        public void OpenDocument(string source)
        {
            pages = ReadPages(File.ReadAllBytes(source));
            current = 0;
            Show();
        }

        protected virtual IList<string> ReadPages(byte[] data) { return new[] { System.Text.Encoding.UTF8.GetString(data) }; }

        protected virtual string Empty { get { return string.Empty; } }

        private void Show()
        {
            page.Text = pages.Count == 0 ? Empty : pages[current];
            scroller.ScrollToTop();
        }
    }
}

namespace DevExpress.Xpf.PdfViewer
{
    using DevExpress.Xpf.DocumentViewer;
    using UglyToad.PdfPig;

    public class PdfViewerControl : DocumentViewerControl
    {
        /// <summary>With no document open, the start screen is an invitation to open one, unless turned off.</summary>
        public bool ShowStartScreen { get; set; } = true;
        public bool ShowOpenFileOnStartScreen { get; set; } = true;

        protected override string Empty
        {
            get { return !ShowStartScreen ? string.Empty : ShowOpenFileOnStartScreen ? "Open a PDF document." : "No document."; }
        }

        /// <summary>Each page's words, one line of the page a line.</summary>
        protected override IList<string> ReadPages(byte[] data)
        {
            using (var document = PdfDocument.Open(data))
            {
                return document.GetPages().Select(p => string.Join("\n",
                    p.GetWords().GroupBy(w => Math.Round(w.BoundingBox.Bottom)).OrderByDescending(l => l.Key)
                        .Select(l => string.Join(" ", l.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text))))).ToList();
            }
        }
    }
}
