/*
 * A WinForms user control that shows a header bar over a panel with two columns of seven labels
 * each: action names on the left and their conditions on the right, all conditions starting as
 * "Always". The constructor links each row's two labels to the same key, 1 to 7, in two sorted
 * lists. Callers use that shared key through LabelFileAction and LabelCondition to reach a row,
 * and clearFields blanks both columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Acos6SamCardToolWidget
{
    public class CustomPanelSacInformation : UserControl
    {
        private SortedList<Int32, Label> _labelFileAction;
        private SortedList<Int32, Label> _labelCondition;

        private Panel panel1;
        private Label LabelInfo;
        private Label LabelDeleteSelf;
        private Label LabelDeleteChild;
        private Label LabelCreateEf;
        private Label LabelCreateDf;
        private Label LabelDeactivate;
        private Label LabelActivate;
        private Label LabelTerminate;
        private Label LabelConditionDeleteChild;
        private Label LabelConditionCreateEf;
        private Label LabelConditionActivate;
        private Label LabelConditionDeactivate;
        private Label LabelConditionCreateDf;
        private Label LabelConditionTerminate;
        private Label LabelConditionDeleteSelf;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomPanelSacInformation()
        {
            // InitializeComponent must run first, because the label fields stay null until it
            // creates them and the lists below would otherwise hold nulls.
            InitializeComponent();

            // Keys follow the on-screen order from top to bottom. Key 1 sits at y=10 and each
            // later key is 20 pixels lower, so key 7 sits at y=130.
            _labelFileAction = new SortedList<Int32, Label>();
            _labelFileAction.Add(1, this.LabelDeleteSelf);
            _labelFileAction.Add(2, this.LabelTerminate);
            _labelFileAction.Add(3, this.LabelActivate);
            _labelFileAction.Add(4, this.LabelDeactivate);
            _labelFileAction.Add(5, this.LabelCreateDf);
            _labelFileAction.Add(6, this.LabelCreateEf);
            _labelFileAction.Add(7, this.LabelDeleteChild);

            _labelCondition = new SortedList<Int32, Label>();
            _labelCondition.Add(1, this.LabelConditionDeleteSelf);
            _labelCondition.Add(2, this.LabelConditionTerminate);
            _labelCondition.Add(3, this.LabelConditionActivate);
            _labelCondition.Add(4, this.LabelConditionDeactivate);
            _labelCondition.Add(5, this.LabelConditionCreateDf);
            _labelCondition.Add(6, this.LabelConditionCreateEf);
            _labelCondition.Add(7, this.LabelConditionDeleteChild);
        }

        /// <summary>
        /// The getter hands out the list itself, so setting Text on one of its labels changes what
        /// the control shows.
        /// </summary>
        public SortedList<Int32, Label> LabelFileAction
        {
            get { return _labelFileAction; }
            set { _labelFileAction = value; }
        }

        public SortedList<Int32, Label> LabelCondition
        {
            get { return _labelCondition; }
            set { _labelCondition = value; }
        }

        /// <summary>
        /// Clear security attributes.
        /// </summary>
        public void clearFields()
        {
            // The indexer looks entries up by key, not by position, so keys 1 through Count must
            // exist in both lists. With seven rows, i runs from 1 to 7 and empties the action
            // names as well as the conditions.
            for (Int32 i = 1; i <= _labelFileAction.Count; i++)
            {
                _labelFileAction[i].Text = "";
                _labelCondition[i].Text = "";
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.LabelConditionDeleteChild = new Label();
            this.LabelConditionCreateEf = new Label();
            this.LabelConditionActivate = new Label();
            this.LabelConditionDeactivate = new Label();
            this.LabelConditionCreateDf = new Label();
            this.LabelConditionTerminate = new Label();
            this.LabelConditionDeleteSelf = new Label();
            this.LabelDeleteChild = new Label();
            this.LabelCreateEf = new Label();
            this.LabelCreateDf = new Label();
            this.LabelDeactivate = new Label();
            this.LabelActivate = new Label();
            this.LabelTerminate = new Label();
            this.LabelDeleteSelf = new Label();
            this.LabelInfo = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.panel1.BackColor = SystemColors.AppWorkspace;
            this.panel1.Controls.Add(this.LabelConditionDeleteChild);
            this.panel1.Controls.Add(this.LabelConditionCreateEf);
            this.panel1.Controls.Add(this.LabelConditionActivate);
            this.panel1.Controls.Add(this.LabelConditionDeactivate);
            this.panel1.Controls.Add(this.LabelConditionCreateDf);
            this.panel1.Controls.Add(this.LabelConditionTerminate);
            this.panel1.Controls.Add(this.LabelConditionDeleteSelf);
            this.panel1.Controls.Add(this.LabelDeleteChild);
            this.panel1.Controls.Add(this.LabelCreateEf);
            this.panel1.Controls.Add(this.LabelCreateDf);
            this.panel1.Controls.Add(this.LabelDeactivate);
            this.panel1.Controls.Add(this.LabelActivate);
            this.panel1.Controls.Add(this.LabelTerminate);
            this.panel1.Controls.Add(this.LabelDeleteSelf);
            this.panel1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new Point(-1, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(402, 276);
            this.panel1.TabIndex = 2;
            // 
            // LabelConditionDeleteChild
            // 
            this.LabelConditionDeleteChild.AutoSize = true;
            this.LabelConditionDeleteChild.Location = new Point(140, 130);
            this.LabelConditionDeleteChild.Name = "LabelConditionDeleteChild";
            this.LabelConditionDeleteChild.Size = new Size(47, 13);
            this.LabelConditionDeleteChild.TabIndex = 13;
            this.LabelConditionDeleteChild.Text = "Always";
            // 
            // LabelConditionCreateEf
            // 
            this.LabelConditionCreateEf.AutoSize = true;
            this.LabelConditionCreateEf.Location = new Point(140, 110);
            this.LabelConditionCreateEf.Name = "LabelConditionCreateEf";
            this.LabelConditionCreateEf.Size = new Size(47, 13);
            this.LabelConditionCreateEf.TabIndex = 12;
            this.LabelConditionCreateEf.Text = "Always";
            // 
            // LabelConditionActivate
            // 
            this.LabelConditionActivate.AutoSize = true;
            this.LabelConditionActivate.Location = new Point(140, 50);
            this.LabelConditionActivate.Name = "LabelConditionActivate";
            this.LabelConditionActivate.Size = new Size(47, 13);
            this.LabelConditionActivate.TabIndex = 11;
            this.LabelConditionActivate.Text = "Always";
            // 
            // LabelConditionDeactivate
            // 
            this.LabelConditionDeactivate.AutoSize = true;
            this.LabelConditionDeactivate.Location = new Point(140, 70);
            this.LabelConditionDeactivate.Name = "LabelConditionDeactivate";
            this.LabelConditionDeactivate.Size = new Size(47, 13);
            this.LabelConditionDeactivate.TabIndex = 10;
            this.LabelConditionDeactivate.Text = "Always";
            // 
            // LabelConditionCreateDf
            // 
            this.LabelConditionCreateDf.AutoSize = true;
            this.LabelConditionCreateDf.Location = new Point(140, 90);
            this.LabelConditionCreateDf.Name = "LabelConditionCreateDf";
            this.LabelConditionCreateDf.Size = new Size(47, 13);
            this.LabelConditionCreateDf.TabIndex = 9;
            this.LabelConditionCreateDf.Text = "Always";
            // 
            // LabelConditionTerminate
            // 
            this.LabelConditionTerminate.AutoSize = true;
            this.LabelConditionTerminate.Location = new Point(140, 30);
            this.LabelConditionTerminate.Name = "LabelConditionTerminate";
            this.LabelConditionTerminate.Size = new Size(47, 13);
            this.LabelConditionTerminate.TabIndex = 8;
            this.LabelConditionTerminate.Text = "Always";
            // 
            // LabelConditionDeleteSelf
            // 
            this.LabelConditionDeleteSelf.AutoSize = true;
            this.LabelConditionDeleteSelf.Location = new Point(140, 10);
            this.LabelConditionDeleteSelf.Name = "LabelConditionDeleteSelf";
            this.LabelConditionDeleteSelf.Size = new Size(47, 13);
            this.LabelConditionDeleteSelf.TabIndex = 7;
            this.LabelConditionDeleteSelf.Text = "Always";
            // 
            // LabelDeleteChild
            // 
            this.LabelDeleteChild.AutoSize = true;
            this.LabelDeleteChild.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LabelDeleteChild.Location = new Point(12, 130);
            this.LabelDeleteChild.Name = "LabelDeleteChild";
            this.LabelDeleteChild.Size = new Size(77, 13);
            this.LabelDeleteChild.TabIndex = 6;
            this.LabelDeleteChild.Text = "Delete Child";
            // 
            // LabelCreateEf
            // 
            this.LabelCreateEf.AutoSize = true;
            this.LabelCreateEf.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LabelCreateEf.Location = new Point(12, 110);
            this.LabelCreateEf.Name = "LabelCreateEf";
            this.LabelCreateEf.Size = new Size(63, 13);
            this.LabelCreateEf.TabIndex = 5;
            this.LabelCreateEf.Text = "Create EF";
            // 
            // LabelCreateDf
            // 
            this.LabelCreateDf.AutoSize = true;
            this.LabelCreateDf.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LabelCreateDf.Location = new Point(12, 90);
            this.LabelCreateDf.Name = "LabelCreateDf";
            this.LabelCreateDf.Size = new Size(65, 13);
            this.LabelCreateDf.TabIndex = 4;
            this.LabelCreateDf.Text = "Create DF";
            // 
            // LabelDeactivate
            // 
            this.LabelDeactivate.AutoSize = true;
            this.LabelDeactivate.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LabelDeactivate.Location = new Point(12, 70);
            this.LabelDeactivate.Name = "LabelDeactivate";
            this.LabelDeactivate.Size = new Size(68, 13);
            this.LabelDeactivate.TabIndex = 3;
            this.LabelDeactivate.Text = "Deactivate";
            // 
            // LabelActivate
            // 
            this.LabelActivate.AutoSize = true;
            this.LabelActivate.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LabelActivate.Location = new Point(12, 50);
            this.LabelActivate.Name = "LabelActivate";
            this.LabelActivate.Size = new Size(53, 13);
            this.LabelActivate.TabIndex = 2;
            this.LabelActivate.Text = "Activate";
            // 
            // LabelTerminate
            // 
            this.LabelTerminate.AutoSize = true;
            this.LabelTerminate.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LabelTerminate.Location = new Point(12, 30);
            this.LabelTerminate.Name = "LabelTerminate";
            this.LabelTerminate.Size = new Size(65, 13);
            this.LabelTerminate.TabIndex = 1;
            this.LabelTerminate.Text = "Terminate";
            // 
            // LabelDeleteSelf
            // 
            this.LabelDeleteSelf.AutoSize = true;
            this.LabelDeleteSelf.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LabelDeleteSelf.Location = new Point(12, 10);
            this.LabelDeleteSelf.Name = "LabelDeleteSelf";
            this.LabelDeleteSelf.Size = new Size(70, 13);
            this.LabelDeleteSelf.TabIndex = 0;
            this.LabelDeleteSelf.Text = "Delete Self";
            // 
            // LabelInfo
            // 
            this.LabelInfo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.LabelInfo.BackColor = SystemColors.ControlDarkDark;
            this.LabelInfo.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LabelInfo.ForeColor = Color.White;
            this.LabelInfo.Location = new Point(-1, -1);
            this.LabelInfo.Name = "LabelInfo";
            this.LabelInfo.Size = new Size(400, 23);
            this.LabelInfo.TabIndex = 3;
            this.LabelInfo.Text = "   Security Attribute Compact           ";
            this.LabelInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CustomPanelSacInformation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.LabelInfo);
            this.Name = "CustomPanelSacInformation";
            this.Size = new Size(400, 300);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
