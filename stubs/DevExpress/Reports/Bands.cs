// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI): the report bands. A band is a
// horizontal strip of the page holding controls; XtraReport.CreateDocument places the bands.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public abstract class Band : Component
    {
        private Font _Font;

        protected Band()
        {
            Controls = new XRControlCollection(this);
            SubBands = new SubBandCollection(this);
        }

        public string Name { get; set; }
        /// <summary>Height in 1/100 inch; a band grows when a control in it grows.</summary>
        public float HeightF { get; set; } = 100F;
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
        public bool Visible { get; set; } = true;
        public XRControlCollection Controls { get; }
        /// <summary>Bands printed right after this one.</summary>
        public SubBandCollection SubBands { get; }

        /// <summary>The report that holds the band (for a sub-band, its parent band's report).</summary>
        public XtraReport Report { get; internal set; }

        public Font Font
        {
            get
            {
                if (_Font != null) return _Font;
                return Report != null ? Report.Font : XtraReport.DefaultFont;
            }
            set { _Font = value; }
        }
    }

    /// <summary>Printed once per data row.</summary>
    public class DetailBand : Band
    {
    }

    /// <summary>Printed at the top of every page, below the top margin.</summary>
    public class PageHeaderBand : Band
    {
    }

    /// <summary>Printed at the bottom of every page, above the bottom margin.</summary>
    public class PageFooterBand : Band
    {
    }

    /// <summary>Printed after the last row of its group; without group headers the group is all rows.</summary>
    public class GroupFooterBand : Band
    {
    }

    /// <summary>Its controls are drawn inside the top margin (Margins.Top) of every page.</summary>
    public class TopMarginBand : Band
    {
    }

    /// <summary>Its controls are drawn inside the bottom margin (Margins.Bottom) of every page.</summary>
    public class BottomMarginBand : Band
    {
    }

    public class SubBand : Band
    {
    }

    public class BandCollection : Collection<Band>
    {
        private readonly XtraReport _Report;

        internal BandCollection(XtraReport pReport)
        {
            _Report = pReport;
        }

        public void AddRange(Band[] pBands)
        {
            foreach (Band b in pBands) Add(b);
        }

        protected override void InsertItem(int index, Band item)
        {
            item.Report = _Report;
            foreach (SubBand s in item.SubBands) s.Report = _Report;
            base.InsertItem(index, item);
        }
    }

    public class SubBandCollection : Collection<SubBand>
    {
        private readonly Band _Parent;

        internal SubBandCollection(Band pParent)
        {
            _Parent = pParent;
        }

        public void AddRange(SubBand[] pBands)
        {
            foreach (SubBand b in pBands) Add(b);
        }

        protected override void InsertItem(int index, SubBand item)
        {
            item.Report = _Parent.Report;
            base.InsertItem(index, item);
        }
    }
}
