/*
 * A pick-list dialog that shows a DevExpress grid and reports the user's choice through
 * DialogResult. The constructor builds the grid, docks it under the caption label in the grid
 * panel, and re-raises the view's focus, click and key events as the form's RowChanged,
 * CellClicked and RowSelected events. Double-click or Return on a row raises RowSelected and then
 * clicks OK, which sets DialogResult to OK; Cancel and Escape set Cancel. Callers can put extra
 * controls above the grid with AddControl and extra buttons to the right of the page buttons with
 * AddButton. ButtonList keeps those buttons in order so that RefreshButtonLocation can resize them
 * and lay them out again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using memdb.controls;

namespace rental.General
{
    public partial class GridListForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The grid is not created by the designer; the constructor creates it, so this field and
        /// _MainView are set for the whole life of the form.
        /// </summary>
        DevExpress.XtraGrid.GridControl _GridControl = null;
        /// <summary>
        /// Set with an 'as' cast, so it stays null if the grid's main view is not a GridView.
        /// </summary>
        DevExpress.XtraGrid.Views.Grid.GridView _MainView = null;

        //---------------------------------------------------
        public List<System.Windows.Forms.Control> ButtonList = new List<System.Windows.Forms.Control>();

        //---------------------------------------------------
        public event System.EventHandler RowChanged = delegate { };
        /// <summary>
        /// Each event starts with an empty delegate, so it can be raised with no null check even
        /// when nobody has subscribed.
        /// </summary>
        public event System.EventHandler RowSelected = delegate { };
        public event System.EventHandler<DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs> CellClicked = delegate { };

        //---------------------------------------------------
        public GridListForm()
        {
            InitializeComponent();

            // The grid font uses the form's font family at 17 points.
            _GridControl = Common.NewGridControl(new System.Drawing.Font(this.Font.FontFamily, 17));
            _MainView = _GridControl.MainView as GridView;

            //-------------------
            _MainView.DoubleClick += delegate {
                // Subscribers run before OK sets DialogResult, so they can still read the focused
                // row.
                RowSelected(this, new System.EventArgs());

                aOk.PerformClick();
            };
            //-------------------
            _MainView.KeyDown += delegate (object sender, System.Windows.Forms.KeyEventArgs e) {
                // Only Return is handled here; Escape is handled by the form's own KeyDown.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    RowSelected(this, new System.EventArgs());

                    aOk.PerformClick();
                }
            };

            _MainView.FocusedRowChanged += delegate { RowChanged(this, new System.EventArgs()); };

            // The view's own event args are passed on unchanged, with the form as sender.
            _MainView.RowCellClick += delegate (object sender, RowCellClickEventArgs e) { CellClicked(this, e); };

            //---------------------------------------------------
            aGridPanel.Controls.Add(_GridControl);
            _GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // The front-most control docks last, so bringing the grid to the front lets its Fill
            // dock take only the space left between the caption (Top) and the footer (Bottom).
            _GridControl.BringToFront();

            //---------------------------------------------------
            aUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            aDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            aPageUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            aPageDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            aOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // This replaces the BottomCenter alignment set in the designer for all six buttons.
            aCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        //---------------------------------------------------
        /// <summary>
        /// 啟用或關閉選擇功能
        /// </summary>
        public void EnableSelection(bool pEnabled)
        {
            aOk.Visible = pEnabled;
            aOk.Enabled = pEnabled;

            // With selection off, the cancel button is captioned as a plain close button.
            if (pEnabled)
                this.aCancel.Caption = "取消";
            else
                this.aCancel.Caption = "關閉";
        }

        public System.Data.DataRow GetDataRow()
        {
            // May return null when no data row is focused.
            return _MainView.GetFocusedDataRow();
        }


        public DevExpress.XtraGrid.GridControl GetGridControl()
        {
            return _GridControl;
        }

        public DevExpress.XtraGrid.Views.Grid.GridView GetGridView()
        {
            return _MainView;
        }

        public string Footer
        {
            get { return aFooter.Text; }
            // Setting the text runs aFooter_TextChanged, which shows or hides the footer.
            set { aFooter.Text = value; }
        }

        public void AddControl(System.Windows.Forms.Control pControl)
        {
            aGridPanel.Controls.Add(pControl);
            pControl.Dock = System.Windows.Forms.DockStyle.Top;
            // The control is sent to the back so that it docks before the other panel children.
            pControl.SendToBack();

            // Sending the caption to the back after that keeps it docked first, at the very top.
            // Each newly added control therefore sits just below the caption and above the
            // controls added before it.
            aCaptionLabel.SendToBack();
        }

        /// <summary>
        /// 增加空白區
        /// </summary>
        public button AddSpaceButton(int pWidth)
        {
            // The spacer takes a slot in ButtonList and pushes later buttons to the right. Because
            // it is hidden, RefreshButtonLocation keeps pWidth instead of measuring its caption.
            var spacer = AddButton("空白", null);

            spacer.Width = pWidth;
            spacer.Visible = false;

            return spacer;
        }

        public System.Windows.Forms.Control AddButton(System.Windows.Forms.Control pControl)
        {
           var textSize= System.Windows.Forms.TextRenderer.MeasureText(pControl.Text, pControl.Font);
            pControl.Height = aOk.Height;
            // The height has just been set to aOk's height, so the offset is (52 - 52) / 2 = 0 and
            // the top matches aOk.Top.
            pControl.Top = aOk.Top + (aOk.Height - pControl.Height) / 2;

            aBottomPanel.Controls.Add(pControl);

            // The first added button goes 20 px to the right of aPageDown (290 + 77 = 367, so left
            // 387). Each later one goes 20 px after the previous button's right edge.
            if (ButtonList.Count <= 0)
                pControl.Left = aPageDown.Right + 20;
            else
                pControl.Left = ButtonList.Last().Right + 20;

            ButtonList.Add(pControl);

            return pControl;
        }

        public button AddButton(string pCaption, Action<button, System.Data.DataRow> pAction)
        {
            var _button = new button();
            var textSize = System.Windows.Forms.TextRenderer.MeasureText(pCaption, _button.Font);
            // The width is the caption's measured width plus 10 px of margin.
            _button.Size = new System.Drawing.Size( textSize.Width + 10, aOk.Height);

            _button.Caption = pCaption;
            _button.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //---------------------------------------------------
            if (pAction != null)
            {
                _button.Click += delegate {
                    // The focused row is read when the button is clicked, not when the button is
                    // created.
                    pAction(_button, GetDataRow());
                };
            }
            //---------------------------------------------------
            aBottomPanel.Controls.Add(_button);

            if (ButtonList.Count <= 0)
                _button.Location = new System.Drawing.Point(aPageDown.Right + 20, aPageDown.Top);
            else
                _button.Location = new System.Drawing.Point(ButtonList.Last().Right + 20, aPageDown.Top);

            ButtonList.Add(_button);

            return _button;
        }

        /// <summary>
        /// Visible entries are resized to their text width plus 10 px. Hidden entries keep their
        /// size but are still placed, so they keep their gap. The first entry is never moved, only
        /// resized.
        /// </summary>
        public void RefreshButtonLocation()
        {
            for (int i = 0; i < ButtonList.Count; i++)
            {
                //設定按鈕大小等於文字長加10
                if (ButtonList[i].Visible)
                {
                    if (ButtonList[i] is button)
                    {
                        var _btn = ButtonList[i] as button;
                        var textSize = System.Windows.Forms.TextRenderer.MeasureText(_btn.Caption, _btn.Font);
                        ButtonList[i].Size = new System.Drawing.Size(textSize.Width + 10, aOk.Height);
                    }
                    else
                    {
                        var textSize = System.Windows.Forms.TextRenderer.MeasureText(ButtonList[i].Text, ButtonList[i].Font);
                        ButtonList[i].Size = new System.Drawing.Size(textSize.Width + 10, aOk.Height);
                    }
                }
                
                //調整按鈕相對位置
                if (i > 0)
                    ButtonList[i].Location = new System.Drawing.Point(ButtonList[i - 1].Right + 20, aDown.Top);
            }
        }


        public void ShowCloseOnly()
        {
            aOk.Visible = false;
            this.aCancel.Caption = "關閉";
        }

        public void ScrollUp(int pCount = 1)
        {
            // Paging works from TopRowIndex: top 25 with pCount 10 focuses 15. Top 5 gives -5,
            // which is not a valid handle, so focus goes to the first row.
            if (pCount > 1)
            {
                var toIndex = this._MainView.TopRowIndex;

                if (_MainView.IsValidRowHandle(toIndex - pCount))
                {
                    _MainView.FocusedRowHandle = toIndex - pCount;
                }
                else
                {
                     _MainView.MoveFirst();;
                }
            }
            else
                _MainView.FocusedRowHandle = _MainView.FocusedRowHandle - pCount;

            // This gives keyboard focus back to the grid after a button click, so that Return and
            // the arrow keys reach the view.
            _MainView.Focus();
        }

        public void ScrollDown(int pCount = 1)
        {
            if (pCount > 1)
            {
                var toIndex = _MainView.TopRowIndex;

                // Top 25 with pCount 10 focuses 35. When the target is not a valid handle, focus
                // goes to the last row.
                if (_MainView.IsValidRowHandle(toIndex + pCount))
                {
                    _MainView.FocusedRowHandle = toIndex + pCount;
                }
                else
                {
                    _MainView.MoveLast();;
                }
            }
            else
                _MainView.FocusedRowHandle = _MainView.FocusedRowHandle + pCount;

            _MainView.Focus();
        }

        private void aOk_Click(object sender, System.EventArgs e)
        {
            // On a modal form, setting DialogResult closes the dialog.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void aCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void aUp_Click(object sender, System.EventArgs e)
        {
            ScrollUp();
        }

        private void aDown_Click(object sender, System.EventArgs e)
        {
            ScrollDown();
        }

        private void GridListForm_TextChanged(object sender, System.EventArgs e)
        {
            this.aCaptionLabel.Text = this.Text;
        }

        private void GridListForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // This works while the grid has focus because the designer sets KeyPreview, so the
            // form sees keys first.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        private void GridListForm_Shown(object sender, System.EventArgs e)
        {
            // The row height is applied when the form is first shown, not in the constructor.
            _MainView.RowHeight = 50;
        }

        private void aFooter_TextChanged(object sender, System.EventArgs e)
        {
            // An empty or null footer text hides the footer label.
            this.aFooter.Visible = !string.IsNullOrEmpty(aFooter.Text);
        }

        private void aPageUp_Click(object sender, System.EventArgs e)
        {
            // Ten rows, matching the button captions.
            this.ScrollUp(10);
        }

        private void aPageDown_Click(object sender, System.EventArgs e)
        {
            this.ScrollDown(10);
        }
    }
}
