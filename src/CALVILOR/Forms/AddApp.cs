/*
 * A dialog that adds one app to a device: Add builds the app from the two text boxes and appends
 * it to the device's Apps, and Cancel closes without touching the device. Either way, the caller
 * reads the outcome from DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRADEVAN.Forms
{
    public class AddApp : Form
    {
        /// <summary>
        /// The device whose Apps list this form changes directly.
        /// </summary>
        private PairedDevice _device;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label ProcessNameLabel;
        private TextBox ProcessName;
        private Label ProcessTitleLabel;
        private TextBox ProcessTitle;
        private Button Cancel;
        private Button Add;

        public AddApp(PairedDevice device)
        {
            InitializeComponent();
            Icon = Properties.Resources.CALVILOR;

            _device = device;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Both fields are copied as typed, so empty text is accepted. Pages starts as an empty
        /// list rather than null, because the page dialog later reads its Count and adds to it.
        /// </summary>
        private void Add_Click(object sender, EventArgs e)
        {
            var app = new FullApp();
            app.ProcessName = ProcessName.Text;
            app.ProcessTitle = ProcessTitle.Text;
            app.Pages = new List<FullPage>();
            _device.Apps.Add(app);

            // DialogResult is set before Close so a caller using ShowDialog sees OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        #region winforms code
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ProcessNameLabel = new System.Windows.Forms.Label();
            this.ProcessName = new System.Windows.Forms.TextBox();
            this.ProcessTitleLabel = new System.Windows.Forms.Label();
            this.ProcessTitle = new System.Windows.Forms.TextBox();
            this.Cancel = new System.Windows.Forms.Button();
            this.Add = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.ProcessNameLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ProcessName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ProcessTitleLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ProcessTitle, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.Cancel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.Add, 1, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(250, 150);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ProcessNameLabel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ProcessNameLabel, 2);
            this.ProcessNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcessNameLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProcessNameLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ProcessNameLabel.Name = "ProcessNameLabel";
            this.ProcessNameLabel.TabIndex = 0;
            this.ProcessNameLabel.Text = "Process Name:";
            this.ProcessNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProcessName
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ProcessName, 2);
            this.ProcessName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcessName.Name = "ProcessName";
            this.ProcessName.TabIndex = 1;
            // 
            // ProcessTitleLabel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ProcessTitleLabel, 2);
            this.ProcessTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcessTitleLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProcessTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ProcessTitleLabel.Name = "ProcessTitleLabel";
            this.ProcessTitleLabel.TabIndex = 2;
            this.ProcessTitleLabel.Text = "Process Title:";
            this.ProcessTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProcessTitle
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ProcessTitle, 2);
            this.ProcessTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcessTitle.Name = "ProcessTitle";
            this.ProcessTitle.TabIndex = 3;
            // 
            // Cancel
            // 
            this.Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cancel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cancel.Name = "Cancel";
            this.Cancel.TabIndex = 5;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Add
            // 
            this.Add.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Add.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Add.Name = "Add";
            this.Add.TabIndex = 4;
            this.Add.Text = "Add";
            this.Add.UseVisualStyleBackColor = true;
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // AddApp
            // 
            this.AcceptButton = this.Add;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(250, 150);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AddApp";
            this.Text = "CALVILOR - Add App";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
