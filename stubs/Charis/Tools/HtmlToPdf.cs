// Stand-in for the framework's HTML-to-PDF converter (a renderer, not rebuilt): it writes a
// real PDF that holds the document's text, through PdfSharpCore.
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace de.ixvivia.Charis.Tools.HtmlToPdf;

public static class HtmlToPdfConverter
{
    /// <summary>Writes the PDF beside the HTML file and returns its path.</summary>
    public static string Convert(string htmlFilePath)
    {
        var text = HtmlToText.ConvertHtml(File.ReadAllText(htmlFilePath)) ?? "";
        var pdfFilePath = Path.ChangeExtension(htmlFilePath, ".pdf");
        using var document = new PdfDocument();
        var font = new XFont("DejaVu Sans", 10);
        var lines = text.Split('\n');
        for (var first = 0; first < lines.Length || first == 0; first += 60)
        {
            var page = document.AddPage();
            using var graphics = XGraphics.FromPdfPage(page);
            var y = 40.0;
            foreach (var line in lines.Skip(first).Take(60))
                graphics.DrawString(line.Trim(), font, XBrushes.Black, 40, y += 12);
        }
        document.Save(pdfFilePath);
        return pdfFilePath;
    }
}
