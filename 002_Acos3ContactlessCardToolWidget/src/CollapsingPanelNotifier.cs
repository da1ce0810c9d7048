/*
 * Broadcasts hover descriptions from a collapsing panel. WireEvents recursively hooks mouse enter
 * and leave on each Button in a control tree; entering raises the static EventDescriptionNotifier
 * with the button's Tag text, and leaving raises it with an empty string.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;

namespace Acos3ContactlessCardToolWidget
{
    public class CollapsingPanelNotifier : CollapsingPanel
    {
        /// <summary>
        /// Static, so one subscriber hears descriptions from every panel instance.
        /// </summary>
        public static event delDescriptionNotifier EventDescriptionNotifier;

        private IContainer components = null;

        public CollapsingPanelNotifier() { InitializeComponent(); }

        public static void NotifyDescription(string description)
        {
            // Without subscribers the description is silently dropped.
            if (EventDescriptionNotifier != null)
                EventDescriptionNotifier(description);
        }

        protected void WireEvents(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl.Controls.Count > 0)
                    WireEvents(ctrl);

                // Exact type match, so controls derived from Button are not wired.
                if (ctrl.GetType() == typeof(Button))
                {
                    // Removing first keeps repeated WireEvents calls from attaching the handlers
                    // twice.
                    ctrl.MouseEnter -= EventDescription_MouseEnter;
                    ctrl.MouseLeave -= EventDescription_MouseLeave;
                    ctrl.MouseEnter += EventDescription_MouseEnter;
                    ctrl.MouseLeave += EventDescription_MouseLeave;
                }
            }
        }

        protected void EventDescription_MouseEnter(Object sender, EventArgs e)
        {
            Control tmp = (Control)sender;
            // A button with no Tag leaves the previous description shown until mouse leave clears
            // it.
            if (tmp.Tag != null)
                NotifyDescription(tmp.Tag.ToString());
        }

        protected void EventDescription_MouseLeave(Object sender, EventArgs e)
        {
            NotifyDescription("");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
