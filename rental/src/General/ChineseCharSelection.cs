using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace rental.General
{
    /// <summary>
    /// A page of clickable cells (Chinese characters, features, prices). The list is filtered by
    /// stroke count and group, sorted by IsTop then stroke, and paged by PageItemCount; when there
    /// is more than one page, the cell after the last item slot turns to the next page.
    /// </summary>
    public partial class ChineseCharSelection : UserControl
    {
        #region Nested classes
        public class SelectionItem
        {
            public long AutoID = -1;
            public int Stroke = 0;
            /// <summary>
            /// Sort key before the stroke count; lower values come first.
            /// </summary>
            public int IsTop = 0;
            public string Caption = "";
            public string Group = "";
        }

        public class ItemClickedArgs : EventArgs
        {
            public SelectionItem Item { get; private set; }

            public ItemClickedArgs(SelectionItem pItem)
            {
                Item = pItem;
            }
        }
        #endregion

        #region Private attributes
        private List<SelectionItem> _CellList = new List<SelectionItem>();
        private int _CurrentPageIndex = 0;
        private int _ColumnCount = 5;
        private int _PageItemCount = 15;
        #endregion

        #region Public attributes
        public event EventHandler<ItemClickedArgs> ItemClicked = delegate { };
        public event EventHandler PageIndexChanged = delegate { };

        public Color ButtonBackColor { get; set; } = Color.White;
        public Color ButtonBorderColor { get; set; } = Color.Black;
        public Color ButtonForeColor { get; set; } = Color.Black;
        public Color TextBackColor { get; set; } = Color.White;
        public Color TextBorderColor { get; set; } = Color.Black;
        public Color TextForeColor { get; set; } = Color.Black;

        /// <summary>
        /// -1 leaves that end of the stroke range open.
        /// </summary>
        public int MinStroke { get; set; } = -1;
        public int MaxStroke { get; set; } = -1;

        /// <summary>
        /// Shows only items whose Group starts with this text (case ignored); empty shows all.
        /// </summary>
        public string GroupFilter { get; set; } = "";

        public bool HighLightSelectedItem { get; set; } = false;

        /// <summary>
        /// Keeps the order the items were added in.
        /// </summary>
        public bool NoSorting { get; set; } = false;

        /// <summary>
        /// The item clicked last; null until one is clicked.
        /// </summary>
        public SelectionItem SelectedItem { get; private set; }
        #endregion

        public ChineseCharSelection()
        {
            InitializeComponent();
        }

        #region Properties
        public int ColumnCount
        {
            get { return _ColumnCount; }
            set { _ColumnCount = Math.Max(1, value); }
        }

        public int PageItemCount
        {
            get { return _PageItemCount; }
            set { _PageItemCount = Math.Max(1, value); }
        }

        public int CurrentPageIndex
        {
            get { return _CurrentPageIndex; }
            set
            {
                if (_CurrentPageIndex == value) return;
                _CurrentPageIndex = value;
                PageIndexChanged(this, EventArgs.Empty);
            }
        }

        public List<SelectionItem> CellList
        {
            get { return _CellList; }
            set
            {
                _CellList = value ?? new List<SelectionItem>();
                SelectedItem = null;
            }
        }
        #endregion

        #region List methods
        public void ClearCellList()
        {
            // A new list, so a list handed in through CellList is left as it was.
            _CellList = new List<SelectionItem>();
            SelectedItem = null;
            _CurrentPageIndex = 0;
        }

        public void AddCellCaption(params string[] pCaptions)
        {
            foreach (string _Caption in pCaptions)
            {
                int _Stroke = string.IsNullOrEmpty(_Caption) ? 0 : _Caption[0].TraditionalChineseStroke();
                AddCellItem(-1, _Caption, _Stroke, 0, "");
            }
        }

        public void AddCellItem(long pAutoID, string pCaption, int pStroke, int pIsTop, string pGroup)
        {
            _CellList.Add(new SelectionItem() { AutoID = pAutoID, Caption = pCaption, Stroke = pStroke, IsTop = pIsTop, Group = pGroup ?? "" });
        }

        public void RemoveItem(SelectionItem pItem)
        {
            _CellList.Remove(pItem);
            if (SelectedItem == pItem) SelectedItem = null;
        }

        public SelectionItem FindItem(string pCaption)
        {
            return _CellList.FirstOrDefault(_Item => _Item.Caption == pCaption);
        }

        /// <summary>
        /// Moves the listed captions to the front in the listed order: the first gets IsTop n, the
        /// next n + 1, and so on. Captions not in the list are skipped.
        /// </summary>
        public void SetTopList(int pTop, string[] pCaptions)
        {
            int _Top = pTop;
            foreach (string _Caption in pCaptions)
            {
                foreach (SelectionItem _Item in _CellList.Where(_Item => _Item.Caption == _Caption.Trim()))
                {
                    _Item.IsTop = _Top;
                }
                _Top++;
            }
        }

        public void RemoveList(string[] pCaptions)
        {
            var _Captions = pCaptions.Select(_Caption => _Caption.Trim()).ToList();
            _CellList.RemoveAll(_Item => _Captions.Contains(_Item.Caption));
            if (SelectedItem != null && !_CellList.Contains(SelectedItem)) SelectedItem = null;
        }

        /// <summary>
        /// At least 1, so an empty list shows as page 1 of 1.
        /// </summary>
        public int GetTotalPage()
        {
            int _Count = GetFilteredList().Count;
            return Math.Max(1, (_Count + PageItemCount - 1) / PageItemCount);
        }

        private List<SelectionItem> GetFilteredList()
        {
            IEnumerable<SelectionItem> _List = _CellList.Where(_Item =>
                (MinStroke < 0 || _Item.Stroke >= MinStroke)
                && (MaxStroke < 0 || _Item.Stroke <= MaxStroke)
                && (string.IsNullOrEmpty(GroupFilter) || (_Item.Group ?? "").StartsWith(GroupFilter, StringComparison.OrdinalIgnoreCase)));
            // OrderBy is stable, so equal keys keep the order they were added in.
            if (!NoSorting) _List = _List.OrderBy(_Item => _Item.IsTop).ThenBy(_Item => _Item.Stroke);
            return _List.ToList();
        }

        private List<SelectionItem> GetPageItems(out bool pHasPaging)
        {
            List<SelectionItem> _List = GetFilteredList();
            int _TotalPage = Math.Max(1, (_List.Count + PageItemCount - 1) / PageItemCount);
            pHasPaging = _TotalPage > 1;
            // The list may have shrunk under the current page (a new filter): show the first.
            if (_CurrentPageIndex >= _TotalPage || _CurrentPageIndex < 0) _CurrentPageIndex = 0;
            return _List.Skip(_CurrentPageIndex * PageItemCount).Take(PageItemCount).ToList();
        }
        #endregion

        #region Layout and drawing
        private Size GetCellSize(bool pHasPaging)
        {
            int _Cells = PageItemCount + (pHasPaging ? 1 : 0);
            int _Rows = Math.Max(1, (_Cells + ColumnCount - 1) / ColumnCount);
            return new Size(Math.Max(1, ClientSize.Width / ColumnCount), Math.Max(1, ClientSize.Height / _Rows));
        }

        private Rectangle GetCellRectangle(int pIndex, Size pCellSize)
        {
            int _Row = pIndex / ColumnCount;
            int _Column = pIndex % ColumnCount;
            return new Rectangle(_Column * pCellSize.Width, _Row * pCellSize.Height, pCellSize.Width - 1, pCellSize.Height - 1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            bool _HasPaging;
            List<SelectionItem> _Items = GetPageItems(out _HasPaging);
            Size _CellSize = GetCellSize(_HasPaging);

            using (StringFormat _Format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                for (int i = 0; i < _Items.Count; i++)
                {
                    bool _Selected = HighLightSelectedItem && _Items[i] == SelectedItem;
                    DrawCell(e.Graphics, GetCellRectangle(i, _CellSize), _Items[i].Caption,
                        _Selected ? TextForeColor : TextBackColor, TextBorderColor, _Selected ? TextBackColor : TextForeColor, _Format);
                }
                if (_HasPaging)
                {
                    DrawCell(e.Graphics, GetCellRectangle(PageItemCount, _CellSize), "下頁", ButtonBackColor, ButtonBorderColor, ButtonForeColor, _Format);
                }
            }
        }

        private void DrawCell(Graphics pGraphics, Rectangle pRect, string pCaption, Color pBackColor, Color pBorderColor, Color pForeColor, StringFormat pFormat)
        {
            using (SolidBrush _Back = new SolidBrush(pBackColor))
            using (Pen _Border = new Pen(pBorderColor))
            using (SolidBrush _Fore = new SolidBrush(pForeColor))
            {
                pGraphics.FillRectangle(_Back, pRect);
                pGraphics.DrawRectangle(_Border, pRect);
                pGraphics.DrawString(pCaption, Font, _Fore, pRect, pFormat);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            bool _HasPaging;
            List<SelectionItem> _Items = GetPageItems(out _HasPaging);
            Size _CellSize = GetCellSize(_HasPaging);
            int _Column = e.X / _CellSize.Width;
            if (_Column >= ColumnCount) return;
            int _Index = (e.Y / _CellSize.Height) * ColumnCount + _Column;

            if (_Index < _Items.Count)
            {
                SelectedItem = _Items[_Index];
                Invalidate();
                ItemClicked(this, new ItemClickedArgs(SelectedItem));
            }
            else if (_HasPaging && _Index == PageItemCount)
            {
                // After the last page the first comes round again.
                CurrentPageIndex = (_CurrentPageIndex + 1) % GetTotalPage();
                Invalidate();
            }
        }
        #endregion
    }
}
