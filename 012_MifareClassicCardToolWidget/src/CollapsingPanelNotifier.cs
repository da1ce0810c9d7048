/*
 * Relays hover descriptions from a panel's buttons to listeners through one static event, so every
 * panel instance shares the same subscriber list. WireEvents walks a control tree and hooks mouse
 * enter and leave on controls whose exact type is Button. Entering sends the control's Tag text
 * and leaving sends an empty string. The Controller property holds a card-command object for
 * derived panels to use.
 */
using System;
using System.Windows.Forms;

namespace MifareClassicCardToolWidget
{
    public class CollapsingPanelNotifier : RALNONO.Gui.CustomControls.CollapsingPanel
    {
        protected CCardCommands _controller;
        /// <summary>
        /// Static, so a subscriber hears from all instances and stays subscribed until it removes
        /// itself.
        /// </summary>
        static delDescriptionNotifier _descriptionNotifier;
        public static event delDescriptionNotifier EventDescriptionNotifier
        {
            add { _descriptionNotifier += value; }
            remove { _descriptionNotifier -= value; }
        }

        private System.ComponentModel.IContainer components = null;

        public CollapsingPanelNotifier()
        {
            InitializeComponent();
        }

        public CCardCommands Controller
        {
            get
            {
                return _controller;
            }
            set
            {
                _controller = value;
            }
        }

        //Notify that the mouse is over an item
        public static void NotifyDescription(string description)
        {
            // With no subscribers the call does nothing.
            if (_descriptionNotifier != null)
                _descriptionNotifier(description);
        }

        protected void WireEvents(Control parent)
        {
            //recursively go through each control
            foreach (var ctrl in parent.Controls)
            {
                Control control = (Control)ctrl;
                // Recursing first reaches buttons nested inside containers at any depth.
                if (control.Controls.Count > 0)
                    WireEvents(control);

                // Exact type comparison, so subclasses of Button are not wired.
                if (control.GetType() == typeof(Button))
                {
                    ((Control)control).MouseEnter -= new EventHandler(EventDescription_MouseEnter);
                    ((Control)control).MouseLeave -= new EventHandler(EventDescription_MouseLeave);

                    ((Control)control).MouseEnter += new EventHandler(EventDescription_MouseEnter);
                    ((Control)control).MouseLeave += new EventHandler(EventDescription_MouseLeave);
                }
            }
        }

        protected void EventDescription_MouseEnter(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            // A control with no Tag sends nothing, so the previous description stays until the
            // mouse leaves.
            if (ctrl.Tag != null)
                NotifyDescription((string)ctrl.Tag.ToString());
        }

        protected void EventDescription_MouseLeave(object sender, EventArgs e)
        {
            // The empty string tells listeners to clear the description.
            NotifyDescription("");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
