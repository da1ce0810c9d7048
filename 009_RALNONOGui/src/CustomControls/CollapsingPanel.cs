/*
 * A WinForms user control that puts a bold header label above a content panel. Clicks on the
 * header label and on the small picture box both go to HeaderClick. HeaderClick toggles between
 * two states: hiding the panel and shrinking the control to the header, or restoring the saved
 * height and showing the panel. Each toggle raises EventPanelCollapsed or EventPanelExpanded with
 * the control as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RALNONO.Gui.CustomControls
{
    /// <summary>
    /// A panel under a header; clicking the header or its button collapses the panel to the header
    /// or expands it again. Subclasses put their controls in panel1.
    /// </summary>
    public class CollapsingPanel : UserControl
    {
        public delegate void delPanelExpanded(CollapsingPanel sender);
        public delegate void delPanelCollapsed(CollapsingPanel sender);

        public event delPanelExpanded EventPanelExpanded;
        public event delPanelCollapsed EventPanelCollapsed;

        protected Label label1;
        protected Panel panel1;
        protected PictureBox PictureBoxResizeButton;

        private bool _isCollapsed = false;
        private int _expandedHeight;

        public CollapsingPanel()
        {
            InitializeComponent();
        }

        public string HeaderText
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        /// <summary>
        /// Enables or disables the buttons of the panel.
        /// </summary>
        public bool EnableCommandButtons
        {
            // Returns false as soon as one Button in panel1 is disabled. Returns true when all are
            // enabled or panel1 holds no Button. Only direct children of panel1 are checked.
            get
            {
                foreach (Control control in panel1.Controls)
                    if (control is Button && !control.Enabled)
                        return false;
                return true;
            }
            set
            {
                // Only Button children of panel1 change; other controls keep their state, unlike
                // ControlsEnabled, which disables the whole panel.
                foreach (Control control in panel1.Controls)
                    if (control is Button)
                        control.Enabled = value;
            }
        }

        public bool ControlsEnabled
        {
            get { return panel1.Enabled; }
            set { panel1.Enabled = value; }
        }

        private void HeaderClick(object sender, EventArgs e)
        {
            if (_isCollapsed)
            {
                Height = _expandedHeight;
                panel1.Visible = true;
                _isCollapsed = false;
                if (EventPanelExpanded != null)
                    EventPanelExpanded(this);
            }
            else
            {
                // The height is saved before shrinking so that expanding restores whatever size
                // the host or a subclass had set. A resize made while collapsed is overwritten on
                // the next expand.
                _expandedHeight = Height;
                panel1.Visible = false;
                // label1 sits at y 2 with height 21, so its Bottom is 23 and the collapsed height
                // is 25, leaving a 2-pixel margin under the header.
                Height = label1.Bottom + 2;
                _isCollapsed = true;
                if (EventPanelCollapsed != null)
                    EventPanelCollapsed(this);
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.PictureBoxResizeButton = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).BeginInit();
            this.SuspendLayout();
            this.label1.BackColor = Color.LightSteelBlue;
            this.label1.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            this.label1.Location = new Point(2, 2);
            this.label1.Name = "label1";
            this.label1.Size = new Size(281, 21);
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.Click += new EventHandler(HeaderClick);
            this.PictureBoxResizeButton.BackColor = Color.LightSteelBlue;
            this.PictureBoxResizeButton.Location = new Point(262, 4);
            this.PictureBoxResizeButton.Name = "PictureBoxResizeButton";
            this.PictureBoxResizeButton.Size = new Size(17, 17);
            this.PictureBoxResizeButton.Cursor = Cursors.Hand;
            this.PictureBoxResizeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.PictureBoxResizeButton.Click += new EventHandler(HeaderClick);
            this.panel1.Location = new Point(2, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(281, 50);
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(this.PictureBoxResizeButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.BackColor = Color.White;
            this.Name = "CollapsingPanel";
            this.Size = new Size(285, 75);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
