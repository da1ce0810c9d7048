/*
 * A collapsing panel that shares hover descriptions of its buttons through one static event, so a
 * listener hears every instance. A subclass calls WireEvents on a control tree. Hovering a wired
 * button raises the event with the button's Tag text, and leaving it raises an empty string.
 */
namespace Acos6SamCardToolWidget
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using RALNONO.Gui.CustomControls;

    public class CollapsingPanelNotifier : CollapsingPanel
    {
        /// <summary>
        /// Static, so one subscriber receives descriptions from all panels.
        /// </summary>
        public static event delDescriptionNotifier EventDescriptionNotifier;

        public CollapsingPanelNotifier()
            : base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        public static void NotifyDescription(string description)
        {
            // With no subscribers the raise is skipped.
            if ( EventDescriptionNotifier != null ) EventDescriptionNotifier(description);
        }

        protected void WireEvents(Control parent)
        {
            foreach ( Control control in parent.Controls )
            {
                // Recursion reaches buttons nested in containers at any depth.
                if ( control.Controls.Count > 0 ) WireEvents(control);
                // Exact type match, so classes derived from Button are not wired.
                if ( control.GetType() == typeof(Button) )
                {
                    // Removing before adding keeps one handler per button when WireEvents runs
                    // again.
                    control.MouseEnter -= new System.EventHandler(this.EventDescription_MouseEnter);
                    control.MouseLeave -= new System.EventHandler(this.EventDescription_MouseLeave);
                    control.MouseEnter += new System.EventHandler(this.EventDescription_MouseEnter);
                    control.MouseLeave += new System.EventHandler(this.EventDescription_MouseLeave);
                }
            }
        }

        protected void EventDescription_MouseEnter(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            // A button without a Tag sends nothing on enter, though leaving still clears.
            if ( c.Tag != null ) NotifyDescription(c.Tag.ToString());
        }

        protected void EventDescription_MouseLeave(object sender, EventArgs e)
        {
            NotifyDescription("");
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        private System.ComponentModel.IContainer components = null;
    }
}
