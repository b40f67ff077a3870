/*
 * Hosts a DisplayCanvas at the origin inside an auto-scrolling panel with a 50-pixel scroll
 * margin.
 */
using System.Windows.Forms;

namespace DraviNia
{
    public partial class ScrollableCanvas : UserControl
    {
        public ScrollableCanvas()
        {
            this.InitializeComponent();
        }
    }
}
