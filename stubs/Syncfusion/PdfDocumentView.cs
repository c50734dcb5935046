// Stand-in for Syncfusion's PdfDocumentView, a paid control that is not served here: it does not
// render, it shows what it was loaded with (size and page count). Only the members that
// CircleViewer sets or calls, and the types they use.
using System.Text.RegularExpressions;

namespace Syncfusion.Windows.Forms.PdfViewer
{
    public enum PdfViewerCursorMode { SelectTool, HandTool }
    public enum VisualStyle { Default }
    public enum ZoomMode { Default, FitPage, FitWidth }
    public enum PdfRenderingEngine { Pdfium, SfPdf }

    public class MessageBoxSettings
    {
        public bool EnableNotification { get; set; }
    }

    public class TextSearchSettings
    {
        public Color CurrentInstanceColor { get; set; }
        public bool HighlightAllInstance { get; set; }
        public Color OtherInstanceColor { get; set; }
    }

    public class PdfDocumentView : Panel
    {
        private readonly Label _info = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public PdfDocumentView()
        {
            Controls.Add(_info);
        }

        /// <summary>
        /// Each property here only stores its value; in Syncfusion's control they change zoom,
        /// scrolling, search, selection and printing.
        /// </summary>
        public PdfViewerCursorMode CursorMode { get; set; }
        public bool EnableContextMenu { get; set; }
        public int HorizontalScrollOffset { get; set; }
        public int VerticalScrollOffset { get; set; }
        public bool IsTextSearchEnabled { get; set; }
        public bool IsTextSelectionEnabled { get; set; }
        public MessageBoxSettings MessageBoxSettings { get; set; }
        public int MinimumZoomPercentage { get; set; }
        public int PageBorderThickness { get; set; }
        public Syncfusion.Windows.PdfViewer.PdfViewerPrinterSettings PrinterSettings { get; set; }
        public string ReferencePath { get; set; }
        public int ScrollDisplacementValue { get; set; }
        public bool ShowHorizontalScrollBar { get; set; }
        public bool ShowVerticalScrollBar { get; set; }
        public int SpaceBetweenPages { get; set; }
        public TextSearchSettings TextSearchSettings { get; set; }
        public string ThemeName { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public PdfRenderingEngine RenderingEngine { get; set; }

        /// <summary>
        /// Pages are counted by their "/Type /Page" objects.
        /// </summary>
        public void Load(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            string text = System.Text.Encoding.ASCII.GetString(ms.ToArray());
            // Syncfusion's Load renders the pages, while this only counts "/Type /Page" objects;
            // (?!s) skips "/Pages" tree nodes, and non-PDF bytes just give zero pages.
            int pages = Regex.Matches(text, @"/Type\s*/Page\b(?!s)").Count;
            _info.Text = $"PDF document: {ms.Length} bytes, {pages} page(s)";
        }
    }
}

namespace Syncfusion.Windows.PdfViewer
{
    public enum PdfViewerPrintOrientation { Auto, Portrait, Landscape }
    public enum PdfViewerPrintSize { ActualSize, Fit }

    public class PdfViewerPrinterSettings
    {
        public PdfViewerPrintOrientation PageOrientation { get; set; }
        public PdfViewerPrintSize PageSize { get; set; }
        public PointF PrintLocation { get; set; }
        public bool ShowPrintStatusDialog { get; set; }
    }
}
