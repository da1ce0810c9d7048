using System.Windows.Forms;

namespace RALNONO.Gui
{
    /// <summary>
    /// The host window that shows widget forms as MDI children.
    /// </summary>
    public class WidgetMDI : Form
    {
        public WidgetMDI()
        {
            IsMdiContainer = true;
        }

        public void WidgetAdd(ref WidgetForm widget)
        {
            widget.MdiParent = this;
            if (widget.WidgetLayOutPosition == WidgetLayOuts.Fill)
                widget.WindowState = FormWindowState.Maximized;
            widget.Show();
        }
    }
}
