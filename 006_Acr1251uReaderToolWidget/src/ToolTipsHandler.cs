using System.Windows.Forms;

namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// Gives every control under a parent whose Tag holds "Title|Text" the tooltip Text; the
    /// tooltip's Popup handler shows the Title.
    /// </summary>
    public static class ToolTipsHandler
    {
        public static void wireToolTipHandler(ToolTip toolTip, Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                string tag = control.Tag as string;
                if (tag != null && tag.IndexOf('|') >= 0)
                    toolTip.SetToolTip(control, tag.Substring(tag.IndexOf('|') + 1));
                wireToolTipHandler(toolTip, control);
            }
        }
    }
}
