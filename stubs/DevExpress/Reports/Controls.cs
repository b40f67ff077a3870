// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI): the report controls XRControl,
// XRLabel, XRLine, XRRichText and XRPictureBox, their data bindings (XRBinding), summaries
// (XRSummary) and style flags (StylePriority). The layout engine in XtraReport.cs reads them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Base of everything placed on a band; sizes and positions are in 1/100 inch.</summary>
    public class XRControl : Component
    {
        private Font _Font;

        public XRControl()
        {
            DataBindings = new XRBindingCollection();
            FormattingRules = new FormattingRuleCollection();
        }

        public string Name { get; set; }
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; } = new SizeF(100F, 23F);
        public PaddingInfo Padding { get; set; } = new PaddingInfo(2, 2, 0, 0, 100F);
        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
        public BorderSide Borders { get; set; } = BorderSide.None;
        public Color ForeColor { get; set; } = Color.Black;
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool Multiline { get; set; }
        public virtual string Text { get; set; } = "";
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRBindingCollection DataBindings { get; }
        public FormattingRuleCollection FormattingRules { get; }

        /// <summary>The band that holds the control (set when it is added to Band.Controls).</summary>
        public Band Band { get; internal set; }

        /// <summary>The control's own font, or else its band's, or else the report's.</summary>
        public Font Font
        {
            get
            {
                if (_Font != null) return _Font;
                return Band != null ? Band.Font : XtraReport.DefaultFont;
            }
            set { _Font = value; }
        }
    }

    public class XRLabel : XRControl
    {
        /// <summary>When set with a Running other than None, the label shows the sum of its bound field.</summary>
        public XRSummary Summary { get; set; } = new XRSummary();
    }

    /// <summary>A horizontal line across the middle of its rectangle.</summary>
    public class XRLine : XRControl
    {
        public int LineWidth { get; set; } = 1;
    }

    /// <summary>An image drawn into its rectangle, keeping its proportions.</summary>
    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
    }

    /// <summary>
    /// Rich text shown as plain text: the Html and SerializableRtfString setters keep the text and
    /// its line breaks; fonts and colours inside the markup are not kept.
    /// </summary>
    public class XRRichText : XRControl, ISupportInitialize
    {
        private string _Html;
        private string _Rtf;

        public XRRichText()
        {
            Multiline = true;
        }

        public string Html
        {
            get { return _Html; }
            set
            {
                _Html = value;
                Text = HtmlToText(value);
            }
        }

        public string SerializableRtfString
        {
            get { return _Rtf; }
            set
            {
                _Rtf = value;
                Text = RtfToText(value);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        internal static string HtmlToText(string pHtml)
        {
            if (string.IsNullOrEmpty(pHtml)) return "";
            string s = Regex.Replace(pHtml, @"<(script|style)[^>]*>.*?</\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Whitespace in HTML source is one space; line breaks come from the tags.
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</(p|div|tr|li|h[1-6])\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            s = WebUtility.HtmlDecode(s);
            s = Regex.Replace(s, @" *\n *", "\n");
            return s.Trim(' ', '\n').Replace("\n", Environment.NewLine);
        }

        internal static string RtfToText(string pRtf)
        {
            if (string.IsNullOrEmpty(pRtf) || !pRtf.StartsWith("{\\rtf")) return pRtf ?? "";
            StringBuilder sb = new StringBuilder();
            // Groups whose text is not document text: font and colour tables, styles, \* groups.
            Stack<bool> skip = new Stack<bool>();
            bool skipping = false;
            Encoding codePage = Encoding.GetEncoding(1252);
            int i = 0;
            while (i < pRtf.Length)
            {
                char c = pRtf[i];
                if (c == '{') { skip.Push(skipping); i++; }
                else if (c == '}') { skipping = skip.Count > 0 ? skip.Pop() : false; i++; }
                else if (c == '\r' || c == '\n') i++;
                else if (c == '\\')
                {
                    i++;
                    if (i >= pRtf.Length) break;
                    char n = pRtf[i];
                    if (n == '\\' || n == '{' || n == '}') { if (!skipping) sb.Append(n); i++; }
                    else if (n == '*') { skipping = true; i++; }
                    else if (n == '\'')
                    {
                        if (!skipping && i + 2 < pRtf.Length)
                            sb.Append(codePage.GetString(new[] { Convert.ToByte(pRtf.Substring(i + 1, 2), 16) }));
                        i += 3;
                    }
                    else
                    {
                        int start = i;
                        while (i < pRtf.Length && char.IsLetter(pRtf[i])) i++;
                        string word = pRtf.Substring(start, i - start);
                        int numStart = i;
                        if (i < pRtf.Length && (pRtf[i] == '-' || char.IsDigit(pRtf[i]))) i++;
                        while (i < pRtf.Length && char.IsDigit(pRtf[i])) i++;
                        string num = pRtf.Substring(numStart, i - numStart);
                        if (i < pRtf.Length && pRtf[i] == ' ') i++;
                        switch (word)
                        {
                            case "fonttbl": case "colortbl": case "stylesheet": case "info": case "pict":
                                skipping = true; break;
                            case "ansicpg":
                                codePage = Encoding.GetEncoding(int.Parse(num)); break;
                            case "par": case "line":
                                if (!skipping) sb.Append('\n'); break;
                            case "tab":
                                if (!skipping) sb.Append('\t'); break;
                            case "u":
                                if (!skipping) sb.Append((char) (short) int.Parse(num));
                                // The character after \uN is the fallback for readers without Unicode.
                                if (i < pRtf.Length && pRtf[i] != '\\' && pRtf[i] != '{' && pRtf[i] != '}') i++;
                                else if (i + 3 < pRtf.Length && pRtf[i] == '\\' && pRtf[i + 1] == '\'') i += 4;
                                break;
                        }
                    }
                }
                else
                {
                    if (!skipping) sb.Append(c);
                    i++;
                }
            }
            return sb.ToString().TrimEnd('\n').Replace("\n", Environment.NewLine);
        }
    }

    /// <summary>Which of the control's own style settings win over a style sheet; kept, not used.</summary>
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UseBorders { get; set; } = true;
    }

    /// <summary>Binds a control property ("Text") to a column of the report's data.</summary>
    public class XRBinding
    {
        public XRBinding(string pPropertyName, object pDataSource, string pDataMember)
            : this(pPropertyName, pDataSource, pDataMember, null)
        {
        }

        public XRBinding(string pPropertyName, object pDataSource, string pDataMember, string pFormatString)
        {
            PropertyName = pPropertyName;
            DataSource = pDataSource;
            DataMember = pDataMember;
            FormatString = pFormatString;
        }

        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
        public void AddRange(XRBinding[] pBindings)
        {
            foreach (XRBinding b in pBindings) Add(b);
        }

        public XRBinding this[string pPropertyName]
        {
            get
            {
                foreach (XRBinding b in this)
                    if (string.Equals(b.PropertyName, pPropertyName, StringComparison.OrdinalIgnoreCase)) return b;
                return null;
            }
        }
    }

    public enum SummaryRunning
    {
        None,
        Group,
        Report
    }

    /// <summary>The sum of a label's bound field over the group or the report, as far as printed.</summary>
    public class XRSummary
    {
        public SummaryRunning Running { get; set; } = SummaryRunning.None;
        public string FormatString { get; set; }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        private readonly Band _Band;

        internal XRControlCollection(Band pBand)
        {
            _Band = pBand;
        }

        public void AddRange(XRControl[] pControls)
        {
            foreach (XRControl c in pControls) Add(c);
        }

        protected override void InsertItem(int index, XRControl item)
        {
            item.Band = _Band;
            base.InsertItem(index, item);
        }
    }
}
