using System.Windows.Forms;

namespace RALNONO.Gui
{
    /// <summary>
    /// How a widget's form is placed inside the host window.
    /// </summary>
    public enum WidgetLayOuts
    {
        Fill,
        Float
    }

    /// <summary>
    /// A form that a widget hands to the host's WidgetMDI.
    /// </summary>
    public class WidgetForm : Form
    {
        private WidgetLayOuts _layOutPosition = WidgetLayOuts.Fill;

        public WidgetLayOuts WidgetLayOutPosition
        {
            get { return _layOutPosition; }
            set { _layOutPosition = value; }
        }
    }
}
