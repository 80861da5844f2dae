/*
 * A dialog with two modes, chosen by which constructor runs: given an app, it appends a new page;
 * given a page, it renames that page. Save branches on whether a page was supplied. The caller
 * learns the outcome from DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRADEVAN.Forms
{
    public class AddPag : Form
    {
        /// <summary>
        /// Only one of these is set, depending on the constructor used.
        /// </summary>
        private FullApp _app;
        private FullPage _page;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label PageNameLabel;
        private TextBox PageName;
        private Button Cancel;
        private Button Save;

        /// <summary>
        /// Adds a page to the application.
        /// </summary>
        public AddPag(FullApp app)
        {
            InitializeComponent();
            Icon = Properties.Resources.CALVILOR;

            _app = app;
        }

        /// <summary>
        /// Renames the page.
        /// </summary>
        public AddPag(FullPage page)
        {
            InitializeComponent();
            Icon = Properties.Resources.CALVILOR;

            _page = page;
            PageName.Text = page.PageName;
            Text = "CALVILOR - Rename Page";
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Save_Click(object sender, EventArgs e)
        {
            // A non-null _page means rename mode: only the name changes, and the page's order and
            // tiles are left as they were.
            if (_page != null)
            {
                _page.PageName = PageName.Text;
            }
            else
            {
                var newPage = new FullPage();
                // Each new page gets a fresh Guid and an empty Tiles list rather than null.
                newPage.Id = Guid.NewGuid();
                newPage.PageName = PageName.Text;
                // Order is one-based and follows the current count: an app with 2 pages gives the
                // new page order 3.
                newPage.PageOrder = _app.Pages.Count + 1;
                newPage.Tiles = new List<FullTile>();
                _app.Pages.Add(newPage);
            }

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
            this.PageNameLabel = new System.Windows.Forms.Label();
            this.PageName = new System.Windows.Forms.TextBox();
            this.Cancel = new System.Windows.Forms.Button();
            this.Save = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.PageNameLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.PageName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Cancel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.Save, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(250, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // PageNameLabel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.PageNameLabel, 2);
            this.PageNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageNameLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PageNameLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PageNameLabel.Name = "PageNameLabel";
            this.PageNameLabel.TabIndex = 0;
            this.PageNameLabel.Text = "Page Name:";
            this.PageNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PageName
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.PageName, 2);
            this.PageName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageName.Name = "PageName";
            this.PageName.TabIndex = 1;
            // 
            // Cancel
            // 
            this.Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cancel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cancel.Name = "Cancel";
            this.Cancel.TabIndex = 3;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Save
            // 
            this.Save.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Save.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Save.Name = "Save";
            this.Save.TabIndex = 2;
            this.Save.Text = "OK";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // AddPag
            // 
            this.AcceptButton = this.Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(250, 100);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AddPag";
            this.Text = "CALVILOR - Add Page";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
