using System;
using System.Drawing;
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// Base of the small command dialogs: fields are laid out one under another, each with its
    /// label, and the dialog ends with an accept and a Cancel button that set UserResponse.
    /// </summary>
    public class FormParameters : FormNotifier
    {
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        private int _nextTop = 12;

        public FormParameters()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 60);
        }

        /// <summary>
        /// A hex grid of cells bytes, 8 to a row, all enabled.
        /// </summary>
        protected DataGridViewHex addHexField(string label, int cells)
        {
            addLabel(label);
            DataGridViewHex grid = new DataGridViewHex(components);
            grid.ColumnHeadersVisible = false;
            grid.RowHeadersVisible = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToResizeColumns = false;
            grid.AllowUserToResizeRows = false;
            grid.AutoResize = true;
            grid.BackgroundColor = Color.White;
            grid.UseColorScheme = true;
            grid.HexGridDisplayMode = DataGridViewHex.HexGridMode.Hex;
            grid.Location = new Point(160, _nextTop);
            int rows = (cells + 7) / 8;
            grid.Size = new Size(8 * 30, rows * 22 + 2);
            this.Controls.Add(grid);
            grid.InitializeHexGrid(rows, Math.Min(cells, 8), cells);
            _nextTop += rows * 22 + 10;
            return grid;
        }

        protected CheckBox addCheckBox(string text, bool isChecked)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Text = text;
            checkBox.Checked = isChecked;
            checkBox.AutoSize = true;
            checkBox.Location = new Point(12, _nextTop);
            this.Controls.Add(checkBox);
            _nextTop += 28;
            return checkBox;
        }

        /// <summary>
        /// A drop-down list of the given items, the first one selected.
        /// </summary>
        protected ComboBox addComboBox(string label, params object[] items)
        {
            addLabel(label);
            ComboBox comboBox = new ComboBox();
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Items.AddRange(items);
            comboBox.SelectedIndex = 0;
            comboBox.Location = new Point(160, _nextTop);
            comboBox.Width = 240;
            this.Controls.Add(comboBox);
            _nextTop += 32;
            return comboBox;
        }

        protected TextBox addTextBox(string label, int height)
        {
            addLabel(label);
            TextBox textBox = new TextBox();
            textBox.Multiline = height > 24;
            textBox.ScrollBars = textBox.Multiline ? ScrollBars.Vertical : ScrollBars.None;
            textBox.Font = new Font(FontFamily.GenericMonospace, 9F);
            textBox.Location = new Point(12, _nextTop + 20);
            textBox.Size = new Size(396, height);
            this.Controls.Add(textBox);
            _nextTop += height + 30;
            return textBox;
        }

        private void addLabel(string text)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Location = new Point(12, _nextTop + 3);
            this.Controls.Add(label);
        }

        /// <summary>
        /// The accept button (acceptText) and Cancel; call last, it sizes the dialog.
        /// </summary>
        protected void addButtons(string acceptText)
        {
            Button buttonAccept = new Button();
            buttonAccept.Text = acceptText;
            buttonAccept.Location = new Point(228, _nextTop + 6);
            buttonAccept.Click += delegate { if (acceptInput()) { _response = USER_RESPONSE.Accept; Close(); } };
            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.Location = new Point(320, _nextTop + 6);
            buttonCancel.Click += delegate { _response = USER_RESPONSE.Cancel; Close(); };
            this.Controls.Add(buttonAccept);
            this.Controls.Add(buttonCancel);
            this.AcceptButton = buttonAccept;
            this.CancelButton = buttonCancel;
            this.ClientSize = new Size(420, _nextTop + 42);
        }

        /// <summary>
        /// Called on accept before the dialog closes; false keeps it open.
        /// </summary>
        protected virtual bool acceptInput()
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
