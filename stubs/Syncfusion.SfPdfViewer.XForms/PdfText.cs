// Reads a PDF for the SfPdfViewer stand-in: its page objects in file order and the text each page shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Syncfusion.SfPdfViewer.XForms
{
    /// <summary>
    /// Only literal strings in page content streams are read, one char per byte with no font
    /// encoding, and pages come in file order; Syncfusion's viewer instead renders each page in the
    /// document's page order.
    /// </summary>
    static class PdfText
    {
        static readonly Regex ObjectPattern = new Regex(@"(\d+)\s+\d+\s+obj\b(.*?)endobj", RegexOptions.Singleline);
        static readonly Regex PagePattern = new Regex(@"/Type\s*/Page(?![A-Za-z])");
        static readonly Regex ContentsPattern = new Regex(@"/Contents\s*(\[[^\]]*\]|\d+\s+\d+\s+R)");
        static readonly Regex ReferencePattern = new Regex(@"(\d+)\s+\d+\s+R");
        static readonly Regex StreamPattern = new Regex(@"stream\r?\n(.*?)\r?\n?endstream", RegexOptions.Singleline);
        static readonly Regex ObjectStreamPattern = new Regex(@"/Type\s*/ObjStm");
        static readonly Regex FirstPattern = new Regex(@"/First\s+(\d+)");
        static readonly Regex TextPattern = new Regex(@"\((?:\\.|[^\\)])*\)|-\d{3,}(?:\.\d*)?(?=\s*\()|T\*|T[dD]\b|'|""|ET\b", RegexOptions.Singleline);

        public static IList<string> Pages(Stream stream)
        {
            var buffer = new MemoryStream();
            if (stream.CanSeek)
                stream.Position = 0;
            stream.CopyTo(buffer);
            var document = Latin1(buffer.ToArray());

            var objects = new Dictionary<string, string>();
            var pageBodies = new List<string>();
            foreach (Match match in ObjectPattern.Matches(document))
                Add(match.Groups[1].Value, match.Groups[2].Value, objects, pageBodies);
            return pageBodies.Select(body => PageText(body, objects)).ToList();
        }

        static void Add(string number, string body, Dictionary<string, string> objects, List<string> pageBodies)
        {
            objects[number] = body;
            var dictionary = body.Split(new[] { "stream" }, 2, StringSplitOptions.None)[0];
            if (PagePattern.IsMatch(dictionary))
                pageBodies.Add(dictionary);
            if (!ObjectStreamPattern.IsMatch(dictionary))
                return;
            // An object stream holds further objects: pairs of number and offset, then the objects from /First on.
            var content = Content(body);
            var first = int.Parse(FirstPattern.Match(dictionary).Groups[1].Value);
            var header = content.Substring(0, Math.Min(first, content.Length)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i + 1 < header.Length; i += 2)
            {
                var start = first + int.Parse(header[i + 1]);
                var end = i + 3 < header.Length ? first + int.Parse(header[i + 3]) : content.Length;
                if (start <= end && end <= content.Length)
                    Add(header[i], content.Substring(start, end - start), objects, pageBodies);
            }
        }

        static string PageText(string page, Dictionary<string, string> objects)
        {
            var contents = ContentsPattern.Match(page);
            if (!contents.Success)
                return string.Empty;
            var text = new StringBuilder();
            foreach (Match reference in ReferencePattern.Matches(contents.Groups[1].Value))
                if (objects.TryGetValue(reference.Groups[1].Value, out var body))
                    ShownText(Content(body), text);
            return text.ToString().Trim();
        }

        static string Content(string body)
        {
            var stream = StreamPattern.Match(body);
            if (!stream.Success)
                return string.Empty;
            var data = stream.Groups[1].Value;
            var bytes = data.Select(c => (byte)c).ToArray();
            // Only FlateDecode is undone; a stream under any other filter comes back as its raw
            // bytes.
            if (!body.Substring(0, stream.Index).Contains("/FlateDecode") || bytes.Length < 2)
                return data;
            using (var inflater = new DeflateStream(new MemoryStream(bytes, 2, bytes.Length - 2), CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                try
                {
                    inflater.CopyTo(output);
                }
                catch (InvalidDataException)
                {
                    // The checksum after the deflated data is not read by DeflateStream; keep what was inflated.
                }
                return Latin1(output.ToArray());
            }
        }

        // Strings shown with Tj/TJ, a space for a wide gap inside TJ, a new line where the text position moves to another line.
        static void ShownText(string content, StringBuilder text)
        {
            foreach (Match token in TextPattern.Matches(content))
            {
                var value = token.Value;
                if (value[0] == '-')
                {
                    text.Append(' ');
                    continue;
                }
                if (value[0] != '(')
                {
                    if (text.Length > 0 && text[text.Length - 1] != '\n')
                        text.Append('\n');
                    continue;
                }
                for (int i = 1; i < value.Length - 1; i++)
                {
                    var c = value[i];
                    if (c != '\\')
                    {
                        text.Append(c);
                        continue;
                    }
                    c = value[++i];
                    if (c >= '0' && c <= '7')
                    {
                        int end = i;
                        while (end < i + 3 && end < value.Length - 1 && value[end] >= '0' && value[end] <= '7')
                            end++;
                        text.Append((char)Convert.ToInt32(value.Substring(i, end - i), 8));
                        i = end - 1;
                    }
                    else
                        text.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c == 't' ? '\t' : c);
                }
            }
        }

        static string Latin1(byte[] bytes) => new string(bytes.Select(b => (char)b).ToArray());
    }
}
