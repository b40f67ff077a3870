using System;
using System.Windows.Forms;

namespace rental.General
{
    /// <summary>
    /// Month bar of the event calendar window: previous and next month, back to the current
    /// month, and the caption of the month shown.
    /// </summary>
    public partial class EventCalendarSearch : UserControl
    {
        /// <summary>
        /// Start with empty handlers, so raising them never needs a null check.
        /// </summary>
        public event EventHandler OnPreviousMonth = (sender, e) => { };
        public event EventHandler OnNextMonth = (sender, e) => { };
        public event EventHandler OnCurrentMonth = (sender, e) => { };

        public EventCalendarSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Caption of the button that goes back to the current month.
        /// </summary>
        public string CurrentDateCaption
        {
            get
            {
                return aCurrentMonth.Caption;
            }
            set
            {
                aCurrentMonth.Caption = value;
                aCurrentMonth.Refresh();
            }
        }

        /// <summary>
        /// The month shown, e.g. "May 2024".
        /// </summary>
        public string DateCaption
        {
            get
            {
                return aDate.Text;
            }
            set
            {
                aDate.Text = value;
            }
        }

        /// <summary>
        /// Goes through the button, so keys and the mouse wheel take the same path as a click.
        /// </summary>
        public void DoPreviousMonth()
        {
            aPreviousMonth.PerformClick();
        }

        public void DoNextMonth()
        {
            aNextMonth.PerformClick();
        }

        private void aPreviousMonth_Click(object sender, EventArgs e)
        {
            OnPreviousMonth(this, new EventArgs());
        }

        private void aNextMonth_Click(object sender, EventArgs e)
        {
            OnNextMonth(this, new EventArgs());
        }

        private void aCurrentMonth_Click(object sender, EventArgs e)
        {
            OnCurrentMonth(this, new EventArgs());
        }
    }
}
