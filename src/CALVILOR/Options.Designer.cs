namespace BRADEVAN
{
    partial class Options
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainTable = new System.Windows.Forms.TableLayoutPanel();
            this.OptionsTable = new System.Windows.Forms.TableLayoutPanel();
            this.RemoveDevice = new System.Windows.Forms.Button();
            this.TileSize = new System.Windows.Forms.Label();
            this.TileSizeLabel = new System.Windows.Forms.Label();
            this.PastePage = new System.Windows.Forms.Button();
            this.CopyPage = new System.Windows.Forms.Button();
            this.RenamePage = new System.Windows.Forms.Button();
            this.MovePageDown = new System.Windows.Forms.Button();
            this.MovePageUp = new System.Windows.Forms.Button();
            this.DeletePage = new System.Windows.Forms.Button();
            this.AddPage = new System.Windows.Forms.Button();
            this.Pages = new System.Windows.Forms.ComboBox();
            this.PagesLabel = new System.Windows.Forms.Label();
            this.DeleteApp = new System.Windows.Forms.Button();
            this.BackgroundColourLabel = new System.Windows.Forms.Label();
            this.AddApp = new System.Windows.Forms.Button();
            this.GridWidth = new System.Windows.Forms.TextBox();
            this.GridWidthLabel = new System.Windows.Forms.Label();
            this.Orientation = new System.Windows.Forms.ComboBox();
            this.Application = new System.Windows.Forms.ComboBox();
            this.ApplicationLabel = new System.Windows.Forms.Label();
            this.OrientationLabel = new System.Windows.Forms.Label();
            this.GridHeightLabel = new System.Windows.Forms.Label();
            this.DeviceLabel = new System.Windows.Forms.Label();
            this.ListenLabel = new System.Windows.Forms.Label();
            this.Devices = new System.Windows.Forms.ComboBox();
            this.ListenPort = new System.Windows.Forms.TextBox();
            this.Save = new System.Windows.Forms.Button();
            this.GridHeight = new System.Windows.Forms.TextBox();
            this.BackgroundColour = new System.Windows.Forms.Panel();
            this.KeyboardLayout = new System.Windows.Forms.TableLayoutPanel();
            this.MainTable.SuspendLayout();
            this.OptionsTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainTable
            // 
            this.MainTable.ColumnCount = 3;
            this.MainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.MainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.MainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTable.Controls.Add(this.OptionsTable, 0, 0);
            this.MainTable.Controls.Add(this.KeyboardLayout, 2, 0);
            this.MainTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTable.Location = new System.Drawing.Point(0, 0);
            this.MainTable.Name = "MainTable";
            this.MainTable.RowCount = 1;
            this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTable.Size = new System.Drawing.Size(1484, 761);
            this.MainTable.TabIndex = 0;
            // 
            // OptionsTable
            // 
            this.OptionsTable.ColumnCount = 2;
            this.OptionsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.OptionsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.OptionsTable.Controls.Add(this.RemoveDevice, 0, 4);
            this.OptionsTable.Controls.Add(this.TileSize, 1, 9);
            this.OptionsTable.Controls.Add(this.TileSizeLabel, 0, 9);
            this.OptionsTable.Controls.Add(this.PastePage, 1, 19);
            this.OptionsTable.Controls.Add(this.CopyPage, 0, 19);
            this.OptionsTable.Controls.Add(this.RenamePage, 0, 20);
            this.OptionsTable.Controls.Add(this.MovePageDown, 1, 18);
            this.OptionsTable.Controls.Add(this.MovePageUp, 0, 18);
            this.OptionsTable.Controls.Add(this.DeletePage, 1, 17);
            this.OptionsTable.Controls.Add(this.AddPage, 0, 17);
            this.OptionsTable.Controls.Add(this.Pages, 0, 16);
            this.OptionsTable.Controls.Add(this.PagesLabel, 0, 15);
            this.OptionsTable.Controls.Add(this.DeleteApp, 1, 14);
            this.OptionsTable.Controls.Add(this.BackgroundColourLabel, 0, 5);
            this.OptionsTable.Controls.Add(this.AddApp, 0, 14);
            this.OptionsTable.Controls.Add(this.GridWidth, 1, 8);
            this.OptionsTable.Controls.Add(this.GridWidthLabel, 1, 7);
            this.OptionsTable.Controls.Add(this.Orientation, 0, 11);
            this.OptionsTable.Controls.Add(this.Application, 0, 13);
            this.OptionsTable.Controls.Add(this.ApplicationLabel, 0, 12);
            this.OptionsTable.Controls.Add(this.OrientationLabel, 0, 10);
            this.OptionsTable.Controls.Add(this.GridHeightLabel, 0, 7);
            this.OptionsTable.Controls.Add(this.DeviceLabel, 0, 2);
            this.OptionsTable.Controls.Add(this.ListenLabel, 0, 0);
            this.OptionsTable.Controls.Add(this.Devices, 0, 3);
            this.OptionsTable.Controls.Add(this.ListenPort, 0, 1);
            this.OptionsTable.Controls.Add(this.Save, 0, 22);
            this.OptionsTable.Controls.Add(this.GridHeight, 0, 8);
            this.OptionsTable.Controls.Add(this.BackgroundColour, 0, 6);
            this.OptionsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OptionsTable.Location = new System.Drawing.Point(0, 0);
            this.OptionsTable.Margin = new System.Windows.Forms.Padding(0);
            this.OptionsTable.Name = "OptionsTable";
            this.OptionsTable.RowCount = 23;
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.OptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.OptionsTable.Size = new System.Drawing.Size(250, 761);
            this.OptionsTable.TabIndex = 0;
            // 
            // RemoveDevice
            // 
            this.OptionsTable.SetColumnSpan(this.RemoveDevice, 2);
            this.RemoveDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RemoveDevice.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RemoveDevice.Location = new System.Drawing.Point(3, 107);
            this.RemoveDevice.Name = "RemoveDevice";
            this.RemoveDevice.Size = new System.Drawing.Size(244, 26);
            this.RemoveDevice.TabIndex = 33;
            this.RemoveDevice.Text = "Remove Device";
            this.RemoveDevice.UseVisualStyleBackColor = true;
            this.RemoveDevice.Click += new System.EventHandler(this.RemoveDevice_Click);
            // 
            // TileSize
            // 
            this.TileSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TileSize.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TileSize.Location = new System.Drawing.Point(125, 240);
            this.TileSize.Margin = new System.Windows.Forms.Padding(0);
            this.TileSize.Name = "TileSize";
            this.TileSize.Size = new System.Drawing.Size(125, 20);
            this.TileSize.TabIndex = 32;
            this.TileSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TileSizeLabel
            // 
            this.TileSizeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TileSizeLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TileSizeLabel.Location = new System.Drawing.Point(0, 240);
            this.TileSizeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.TileSizeLabel.Name = "TileSizeLabel";
            this.TileSizeLabel.Size = new System.Drawing.Size(125, 20);
            this.TileSizeLabel.TabIndex = 31;
            this.TileSizeLabel.Text = "Tile Size:";
            this.TileSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PastePage
            // 
            this.PastePage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PastePage.Enabled = false;
            this.PastePage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PastePage.Location = new System.Drawing.Point(128, 515);
            this.PastePage.Name = "PastePage";
            this.PastePage.Size = new System.Drawing.Size(119, 26);
            this.PastePage.TabIndex = 30;
            this.PastePage.Text = "Paste Page";
            this.PastePage.UseVisualStyleBackColor = true;
            this.PastePage.Click += new System.EventHandler(this.PastePage_Click);
            // 
            // CopyPage
            // 
            this.CopyPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CopyPage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CopyPage.Location = new System.Drawing.Point(3, 515);
            this.CopyPage.Name = "CopyPage";
            this.CopyPage.Size = new System.Drawing.Size(119, 26);
            this.CopyPage.TabIndex = 29;
            this.CopyPage.Text = "Copy Page";
            this.CopyPage.UseVisualStyleBackColor = true;
            this.CopyPage.Click += new System.EventHandler(this.CopyPage_Click);
            // 
            // RenamePage
            // 
            this.RenamePage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RenamePage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RenamePage.Location = new System.Drawing.Point(3, 547);
            this.RenamePage.Name = "RenamePage";
            this.RenamePage.Size = new System.Drawing.Size(119, 26);
            this.RenamePage.TabIndex = 28;
            this.RenamePage.Text = "Rename Page";
            this.RenamePage.UseVisualStyleBackColor = true;
            this.RenamePage.Click += new System.EventHandler(this.RenamePage_Click);
            // 
            // MovePageDown
            // 
            this.MovePageDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MovePageDown.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MovePageDown.Location = new System.Drawing.Point(128, 483);
            this.MovePageDown.Name = "MovePageDown";
            this.MovePageDown.Size = new System.Drawing.Size(119, 26);
            this.MovePageDown.TabIndex = 27;
            this.MovePageDown.Text = "Move Down";
            this.MovePageDown.UseVisualStyleBackColor = true;
            this.MovePageDown.Click += new System.EventHandler(this.MovePageDown_Click);
            // 
            // MovePageUp
            // 
            this.MovePageUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MovePageUp.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MovePageUp.Location = new System.Drawing.Point(3, 483);
            this.MovePageUp.Name = "MovePageUp";
            this.MovePageUp.Size = new System.Drawing.Size(119, 26);
            this.MovePageUp.TabIndex = 26;
            this.MovePageUp.Text = "Move Up";
            this.MovePageUp.UseVisualStyleBackColor = true;
            this.MovePageUp.Click += new System.EventHandler(this.MovePageUp_Click);
            // 
            // DeletePage
            // 
            this.DeletePage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeletePage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeletePage.Location = new System.Drawing.Point(128, 451);
            this.DeletePage.Name = "DeletePage";
            this.DeletePage.Size = new System.Drawing.Size(119, 26);
            this.DeletePage.TabIndex = 25;
            this.DeletePage.Text = "Remove Page";
            this.DeletePage.UseVisualStyleBackColor = true;
            this.DeletePage.Click += new System.EventHandler(this.DeletePage_Click);
            // 
            // AddPage
            // 
            this.AddPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddPage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddPage.Location = new System.Drawing.Point(3, 451);
            this.AddPage.Name = "AddPage";
            this.AddPage.Size = new System.Drawing.Size(119, 26);
            this.AddPage.TabIndex = 24;
            this.AddPage.Text = "Add Page";
            this.AddPage.UseVisualStyleBackColor = true;
            this.AddPage.Click += new System.EventHandler(this.AddPage_Click);
            // 
            // Pages
            // 
            this.OptionsTable.SetColumnSpan(this.Pages, 2);
            this.Pages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Pages.Enabled = false;
            this.Pages.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pages.FormattingEnabled = true;
            this.Pages.Location = new System.Drawing.Point(3, 419);
            this.Pages.Name = "Pages";
            this.Pages.Size = new System.Drawing.Size(244, 23);
            this.Pages.TabIndex = 23;
            this.Pages.SelectedIndexChanged += new System.EventHandler(this.Pages_SelectedIndexChanged);
            // 
            // PagesLabel
            // 
            this.OptionsTable.SetColumnSpan(this.PagesLabel, 2);
            this.PagesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PagesLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PagesLabel.Location = new System.Drawing.Point(0, 396);
            this.PagesLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PagesLabel.Name = "PagesLabel";
            this.PagesLabel.Size = new System.Drawing.Size(250, 20);
            this.PagesLabel.TabIndex = 22;
            this.PagesLabel.Text = "Pages:";
            this.PagesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeleteApp
            // 
            this.DeleteApp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeleteApp.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeleteApp.Location = new System.Drawing.Point(128, 367);
            this.DeleteApp.Name = "DeleteApp";
            this.DeleteApp.Size = new System.Drawing.Size(119, 26);
            this.DeleteApp.TabIndex = 21;
            this.DeleteApp.Text = "Remove App";
            this.DeleteApp.UseVisualStyleBackColor = true;
            this.DeleteApp.Click += new System.EventHandler(this.DeleteApp_Click);
            // 
            // BackgroundColourLabel
            // 
            this.OptionsTable.SetColumnSpan(this.BackgroundColourLabel, 2);
            this.BackgroundColourLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackgroundColourLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackgroundColourLabel.Location = new System.Drawing.Point(0, 136);
            this.BackgroundColourLabel.Margin = new System.Windows.Forms.Padding(0);
            this.BackgroundColourLabel.Name = "BackgroundColourLabel";
            this.BackgroundColourLabel.Size = new System.Drawing.Size(250, 20);
            this.BackgroundColourLabel.TabIndex = 19;
            this.BackgroundColourLabel.Text = "Background Colour:";
            this.BackgroundColourLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AddApp
            // 
            this.AddApp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddApp.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddApp.Location = new System.Drawing.Point(3, 367);
            this.AddApp.Name = "AddApp";
            this.AddApp.Size = new System.Drawing.Size(119, 26);
            this.AddApp.TabIndex = 18;
            this.AddApp.Text = "Add App";
            this.AddApp.UseVisualStyleBackColor = true;
            this.AddApp.Click += new System.EventHandler(this.AddApp_Click);
            // 
            // GridWidth
            // 
            this.GridWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridWidth.Enabled = false;
            this.GridWidth.Location = new System.Drawing.Point(128, 211);
            this.GridWidth.Name = "GridWidth";
            this.GridWidth.Size = new System.Drawing.Size(119, 23);
            this.GridWidth.TabIndex = 17;
            this.GridWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GridWidth.Leave += new System.EventHandler(this.GridWidth_Leave);
            // 
            // GridWidthLabel
            // 
            this.GridWidthLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridWidthLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridWidthLabel.Location = new System.Drawing.Point(125, 188);
            this.GridWidthLabel.Margin = new System.Windows.Forms.Padding(0);
            this.GridWidthLabel.Name = "GridWidthLabel";
            this.GridWidthLabel.Size = new System.Drawing.Size(125, 20);
            this.GridWidthLabel.TabIndex = 15;
            this.GridWidthLabel.Text = "Grid Width:";
            this.GridWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Orientation
            // 
            this.OptionsTable.SetColumnSpan(this.Orientation, 2);
            this.Orientation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Orientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Orientation.Enabled = false;
            this.Orientation.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Orientation.FormattingEnabled = true;
            this.Orientation.Items.AddRange(new object[] {
            "Portrait",
            "Landscape"});
            this.Orientation.Location = new System.Drawing.Point(3, 283);
            this.Orientation.Name = "Orientation";
            this.Orientation.Size = new System.Drawing.Size(244, 23);
            this.Orientation.TabIndex = 14;
            this.Orientation.SelectedValueChanged += new System.EventHandler(this.Orientation_SelectedValueChanged);
            // 
            // Application
            // 
            this.OptionsTable.SetColumnSpan(this.Application, 2);
            this.Application.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Application.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Application.Enabled = false;
            this.Application.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Application.FormattingEnabled = true;
            this.Application.Location = new System.Drawing.Point(3, 335);
            this.Application.Name = "Application";
            this.Application.Size = new System.Drawing.Size(244, 23);
            this.Application.TabIndex = 11;
            this.Application.SelectedIndexChanged += new System.EventHandler(this.Application_SelectedIndexChanged);
            // 
            // ApplicationLabel
            // 
            this.OptionsTable.SetColumnSpan(this.ApplicationLabel, 2);
            this.ApplicationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ApplicationLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ApplicationLabel.Location = new System.Drawing.Point(0, 312);
            this.ApplicationLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ApplicationLabel.Name = "ApplicationLabel";
            this.ApplicationLabel.Size = new System.Drawing.Size(250, 20);
            this.ApplicationLabel.TabIndex = 9;
            this.ApplicationLabel.Text = "Application:";
            this.ApplicationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OrientationLabel
            // 
            this.OptionsTable.SetColumnSpan(this.OrientationLabel, 2);
            this.OrientationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OrientationLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OrientationLabel.Location = new System.Drawing.Point(0, 260);
            this.OrientationLabel.Margin = new System.Windows.Forms.Padding(0);
            this.OrientationLabel.Name = "OrientationLabel";
            this.OrientationLabel.Size = new System.Drawing.Size(250, 20);
            this.OrientationLabel.TabIndex = 8;
            this.OrientationLabel.Text = "Orientation:";
            this.OrientationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GridHeightLabel
            // 
            this.GridHeightLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridHeightLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridHeightLabel.Location = new System.Drawing.Point(0, 188);
            this.GridHeightLabel.Margin = new System.Windows.Forms.Padding(0);
            this.GridHeightLabel.Name = "GridHeightLabel";
            this.GridHeightLabel.Size = new System.Drawing.Size(125, 20);
            this.GridHeightLabel.TabIndex = 7;
            this.GridHeightLabel.Text = "Grid Height:";
            this.GridHeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceLabel
            // 
            this.OptionsTable.SetColumnSpan(this.DeviceLabel, 2);
            this.DeviceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeviceLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeviceLabel.Location = new System.Drawing.Point(0, 52);
            this.DeviceLabel.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceLabel.Name = "DeviceLabel";
            this.DeviceLabel.Size = new System.Drawing.Size(250, 20);
            this.DeviceLabel.TabIndex = 6;
            this.DeviceLabel.Text = "Device:";
            this.DeviceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ListenLabel
            // 
            this.ListenLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListenLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListenLabel.Location = new System.Drawing.Point(0, 0);
            this.ListenLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ListenLabel.Name = "ListenLabel";
            this.ListenLabel.Size = new System.Drawing.Size(125, 20);
            this.ListenLabel.TabIndex = 0;
            this.ListenLabel.Text = "Listen Port:";
            this.ListenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Devices
            // 
            this.OptionsTable.SetColumnSpan(this.Devices, 2);
            this.Devices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Devices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Devices.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Devices.FormattingEnabled = true;
            this.Devices.Location = new System.Drawing.Point(3, 75);
            this.Devices.Name = "Devices";
            this.Devices.Size = new System.Drawing.Size(244, 23);
            this.Devices.TabIndex = 10;
            this.Devices.SelectedIndexChanged += new System.EventHandler(this.Devices_SelectedIndexChanged);
            // 
            // ListenPort
            // 
            this.ListenPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListenPort.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListenPort.Location = new System.Drawing.Point(3, 23);
            this.ListenPort.Name = "ListenPort";
            this.ListenPort.Size = new System.Drawing.Size(119, 23);
            this.ListenPort.TabIndex = 12;
            this.ListenPort.Text = "43219";
            this.ListenPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ListenPort.TextChanged += new System.EventHandler(this.ListenPort_TextChanged);
            this.ListenPort.Leave += new System.EventHandler(this.ListenPort_Leave);
            // 
            // Save
            // 
            this.Save.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Save.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Save.Location = new System.Drawing.Point(3, 732);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(119, 26);
            this.Save.TabIndex = 13;
            this.Save.Text = "Close";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // GridHeight
            // 
            this.GridHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridHeight.Enabled = false;
            this.GridHeight.Location = new System.Drawing.Point(3, 211);
            this.GridHeight.Name = "GridHeight";
            this.GridHeight.Size = new System.Drawing.Size(119, 23);
            this.GridHeight.TabIndex = 16;
            this.GridHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GridHeight.Leave += new System.EventHandler(this.GridHeight_Leave);
            // 
            // BackgroundColour
            // 
            this.OptionsTable.SetColumnSpan(this.BackgroundColour, 2);
            this.BackgroundColour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackgroundColour.Location = new System.Drawing.Point(3, 159);
            this.BackgroundColour.Name = "BackgroundColour";
            this.BackgroundColour.Size = new System.Drawing.Size(244, 26);
            this.BackgroundColour.TabIndex = 20;
            this.BackgroundColour.Click += new System.EventHandler(this.BackgroundColour_Click);
            // 
            // KeyboardLayout
            // 
            this.KeyboardLayout.ColumnCount = 1;
            this.KeyboardLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.KeyboardLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.KeyboardLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KeyboardLayout.Location = new System.Drawing.Point(281, 3);
            this.KeyboardLayout.Name = "KeyboardLayout";
            this.KeyboardLayout.RowCount = 1;
            this.KeyboardLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.KeyboardLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 755F));
            this.KeyboardLayout.Size = new System.Drawing.Size(1200, 755);
            this.KeyboardLayout.TabIndex = 1;
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1484, 761);
            this.Controls.Add(this.MainTable);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(1500, 800);
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "Options";
            this.Text = "CALVILOR - Options";
            this.MainTable.ResumeLayout(false);
            this.OptionsTable.ResumeLayout(false);
            this.OptionsTable.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel MainTable;
        private System.Windows.Forms.TableLayoutPanel OptionsTable;
        private System.Windows.Forms.Label ApplicationLabel;
        private System.Windows.Forms.Label OrientationLabel;
        private System.Windows.Forms.Label GridHeightLabel;
        private System.Windows.Forms.Label DeviceLabel;
        private System.Windows.Forms.Label ListenLabel;
        private System.Windows.Forms.ComboBox Application;
        private System.Windows.Forms.ComboBox Devices;
        private System.Windows.Forms.TextBox ListenPort;
        private System.Windows.Forms.Button Save;
        private System.Windows.Forms.TextBox GridWidth;
        private System.Windows.Forms.Label GridWidthLabel;
        private System.Windows.Forms.ComboBox Orientation;
        private System.Windows.Forms.TextBox GridHeight;
        private System.Windows.Forms.TableLayoutPanel KeyboardLayout;
        private System.Windows.Forms.Button AddApp;
        private System.Windows.Forms.Label BackgroundColourLabel;
        private System.Windows.Forms.Panel BackgroundColour;
        private System.Windows.Forms.Button DeleteApp;
        private System.Windows.Forms.Button DeletePage;
        private System.Windows.Forms.Button AddPage;
        private System.Windows.Forms.ComboBox Pages;
        private System.Windows.Forms.Label PagesLabel;
        private System.Windows.Forms.Button MovePageDown;
        private System.Windows.Forms.Button MovePageUp;
        private System.Windows.Forms.Button RenamePage;
        private System.Windows.Forms.Button PastePage;
        private System.Windows.Forms.Button CopyPage;
        private System.Windows.Forms.Label TileSize;
        private System.Windows.Forms.Label TileSizeLabel;
        private System.Windows.Forms.Button RemoveDevice;
    }
}
