/*
 * A dialog that edits one tile. The constructor copies the tile's name, colours, size and action
 * list into the controls. The handlers change only those controls and a pending icon, and Save
 * writes everything back onto the tile. Nothing is written to the tile before Save, so Cancel
 * leaves it as it was. The app is kept only to pass on to the action dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BRADEVAN.Forms
{
    public class EditTile : Form
    {
        private FullTile _tile;
        private FullApp _app;
        /// <summary>
        /// Holds the icon bytes until Save. It starts as the tile's own icon and is replaced only
        /// when a file is chosen, so this form offers no way to clear it.
        /// </summary>
        private byte[] _icon;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label TileNameLabel;
        private TextBox TileName;
        private Label BackgroundColourLabel;
        private Label TextColourLabel;
        private Panel BackgroundColour;
        private Panel TextColour;
        private Label TileWidthLabel;
        private Label TileHeightLabel;
        private NumericUpDown TileWidth;
        private NumericUpDown TileHeight;
        private Button SelectIcon;
        private Label ActionsLabel;
        private ListBox Actions;
        private Button AddMacro;
        private Button RemoveMacro;
        private Button Cancel;
        private Button Save;

        public EditTile(FullTile tile, FullApp app)
        {
            InitializeComponent();
            Icon = Properties.Resources.CALVILOR;

            _tile = tile;
            _app = app;
            _icon = tile.Icon;

            TileName.Text = tile.Name;
            // Alpha is fixed at 255 so the panels show the colours opaque; only the red, green and
            // blue parts are stored on the tile.
            BackgroundColour.BackColor = Color.FromArgb(255, tile.BgRed, tile.BgGreen, tile.BgBlue);
            TextColour.BackColor = Color.FromArgb(255, tile.TextRed, tile.TextGreen, tile.TextBlue);
            // Assigning Value throws if the tile's size lies outside the spin boxes' range, which
            // is 1 up to the default maximum of 100.
            TileWidth.Value = tile.Width;
            TileHeight.Value = tile.Height;
            foreach (var item in tile.Macro)
            {
                Actions.Items.Add(item);
            }
        }

        /// <summary>
        /// Both colour panels share this handler. The clicked panel's BackColor holds the chosen
        /// colour until Save reads it.
        /// </summary>
        private void Colour_Click(object sender, EventArgs e)
        {
            var panel = (Panel)sender;
            var colour = new ColorDialog();
            colour.Color = panel.BackColor;
            colour.ShowDialog();
            panel.BackColor = colour.Color;
        }

        private void SelectIcon_Click(object sender, EventArgs e)
        {
            var file = new OpenFileDialog();
            file.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
            if (file.ShowDialog() == DialogResult.OK)
            {
                // The whole file is read into memory as it is; its bytes are not checked to be an
                // image.
                _icon = File.ReadAllBytes(file.FileName);
            }
        }

        private void AddMacro_Click(object sender, EventArgs e)
        {
            var form = new AddAction(_app);
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                // Output is added as returned, and Save later casts every item to MacroItem.
                Actions.Items.Add(form.Output);
            }
            form.Dispose();
        }

        private void RemoveMacro_Click(object sender, EventArgs e)
        {
            if (Actions.SelectedItem != null)
            {
                Actions.Items.Remove(Actions.SelectedItem);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Save_Click(object sender, EventArgs e)
        {
            _tile.Name = TileName.Text;
            _tile.BgRed = BackgroundColour.BackColor.R;
            _tile.BgGreen = BackgroundColour.BackColor.G;
            _tile.BgBlue = BackgroundColour.BackColor.B;
            _tile.TextRed = TextColour.BackColor.R;
            _tile.TextGreen = TextColour.BackColor.G;
            _tile.TextBlue = TextColour.BackColor.B;
            _tile.Width = (int)TileWidth.Value;
            _tile.Height = (int)TileHeight.Value;
            _tile.Icon = _icon;
            // The cast throws if any item is not a MacroItem. The list is rebuilt in the order
            // shown in the list box.
            _tile.Macro = Actions.Items.Cast<MacroItem>().ToList();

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
            this.TileNameLabel = new System.Windows.Forms.Label();
            this.TileName = new System.Windows.Forms.TextBox();
            this.BackgroundColourLabel = new System.Windows.Forms.Label();
            this.TextColourLabel = new System.Windows.Forms.Label();
            this.BackgroundColour = new System.Windows.Forms.Panel();
            this.TextColour = new System.Windows.Forms.Panel();
            this.TileWidthLabel = new System.Windows.Forms.Label();
            this.TileHeightLabel = new System.Windows.Forms.Label();
            this.TileWidth = new System.Windows.Forms.NumericUpDown();
            this.TileHeight = new System.Windows.Forms.NumericUpDown();
            this.SelectIcon = new System.Windows.Forms.Button();
            this.ActionsLabel = new System.Windows.Forms.Label();
            this.Actions = new System.Windows.Forms.ListBox();
            this.AddMacro = new System.Windows.Forms.Button();
            this.RemoveMacro = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.Save = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TileWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TileHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.TileNameLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.TileName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.BackgroundColourLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.TextColourLabel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.BackgroundColour, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.TextColour, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.TileWidthLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.TileHeightLabel, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.TileWidth, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.TileHeight, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.SelectIcon, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.ActionsLabel, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.Actions, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.AddMacro, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.RemoveMacro, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.Cancel, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.Save, 1, 10);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(250, 450);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // TileNameLabel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.TileNameLabel, 2);
            this.TileNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TileNameLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TileNameLabel.Margin = new System.Windows.Forms.Padding(0);
            this.TileNameLabel.Name = "TileNameLabel";
            this.TileNameLabel.TabIndex = 1;
            this.TileNameLabel.Text = "Name:";
            this.TileNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TileName
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.TileName, 2);
            this.TileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TileName.Name = "TileName";
            this.TileName.TabIndex = 2;
            // 
            // BackgroundColourLabel
            // 
            this.BackgroundColourLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackgroundColourLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackgroundColourLabel.Margin = new System.Windows.Forms.Padding(0);
            this.BackgroundColourLabel.Name = "BackgroundColourLabel";
            this.BackgroundColourLabel.TabIndex = 3;
            this.BackgroundColourLabel.Text = "Background:";
            this.BackgroundColourLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TextColourLabel
            // 
            this.TextColourLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextColourLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextColourLabel.Margin = new System.Windows.Forms.Padding(0);
            this.TextColourLabel.Name = "TextColourLabel";
            this.TextColourLabel.TabIndex = 4;
            this.TextColourLabel.Text = "Text:";
            this.TextColourLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BackgroundColour
            // 
            this.BackgroundColour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackgroundColour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BackgroundColour.Name = "BackgroundColour";
            this.BackgroundColour.TabIndex = 5;
            this.BackgroundColour.Click += new System.EventHandler(this.Colour_Click);
            // 
            // TextColour
            // 
            this.TextColour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextColour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextColour.Name = "TextColour";
            this.TextColour.TabIndex = 6;
            this.TextColour.Click += new System.EventHandler(this.Colour_Click);
            // 
            // TileWidthLabel
            // 
            this.TileWidthLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TileWidthLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TileWidthLabel.Margin = new System.Windows.Forms.Padding(0);
            this.TileWidthLabel.Name = "TileWidthLabel";
            this.TileWidthLabel.TabIndex = 7;
            this.TileWidthLabel.Text = "Width:";
            this.TileWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TileHeightLabel
            // 
            this.TileHeightLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TileHeightLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TileHeightLabel.Margin = new System.Windows.Forms.Padding(0);
            this.TileHeightLabel.Name = "TileHeightLabel";
            this.TileHeightLabel.TabIndex = 8;
            this.TileHeightLabel.Text = "Height:";
            this.TileHeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TileWidth
            // 
            this.TileWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TileWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TileWidth.Name = "TileWidth";
            this.TileWidth.TabIndex = 9;
            // 
            // TileHeight
            // 
            this.TileHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TileHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TileHeight.Name = "TileHeight";
            this.TileHeight.TabIndex = 10;
            // 
            // SelectIcon
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.SelectIcon, 2);
            this.SelectIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectIcon.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectIcon.Name = "SelectIcon";
            this.SelectIcon.TabIndex = 11;
            this.SelectIcon.Text = "Select Icon";
            this.SelectIcon.UseVisualStyleBackColor = true;
            this.SelectIcon.Click += new System.EventHandler(this.SelectIcon_Click);
            // 
            // ActionsLabel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ActionsLabel, 2);
            this.ActionsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActionsLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActionsLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ActionsLabel.Name = "ActionsLabel";
            this.ActionsLabel.TabIndex = 12;
            this.ActionsLabel.Text = "Actions:";
            this.ActionsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Actions
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.Actions, 2);
            this.Actions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Actions.Name = "Actions";
            this.Actions.TabIndex = 13;
            // 
            // AddMacro
            // 
            this.AddMacro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddMacro.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddMacro.Name = "AddMacro";
            this.AddMacro.TabIndex = 14;
            this.AddMacro.Text = "Add Action";
            this.AddMacro.UseVisualStyleBackColor = true;
            this.AddMacro.Click += new System.EventHandler(this.AddMacro_Click);
            // 
            // RemoveMacro
            // 
            this.RemoveMacro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RemoveMacro.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RemoveMacro.Name = "RemoveMacro";
            this.RemoveMacro.TabIndex = 15;
            this.RemoveMacro.Text = "Remove Action";
            this.RemoveMacro.UseVisualStyleBackColor = true;
            this.RemoveMacro.Click += new System.EventHandler(this.RemoveMacro_Click);
            // 
            // Cancel
            // 
            this.Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cancel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cancel.Name = "Cancel";
            this.Cancel.TabIndex = 16;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Save
            // 
            this.Save.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Save.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Save.Name = "Save";
            this.Save.TabIndex = 17;
            this.Save.Text = "OK";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // EditTile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(250, 450);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EditTile";
            this.Text = "CALVILOR - Edit Tile";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TileWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TileHeight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
