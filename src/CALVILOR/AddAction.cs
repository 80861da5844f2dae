/*
 * Builds one macro step in a dialog: the constructor fills the type, key, page and plugin lists,
 * choosing a type shows only the inputs that type needs, and Add checks those inputs and turns
 * them into a new MacroItem held in Output. Key names come from the VirtualKeyCode enum, and their
 * descriptions come from a comma-separated resource, matched by numeric code. The key list is
 * owner-drawn, so the highlighted key's description shows as a tooltip beside it. Add and Cancel
 * set DialogResult and close the form, and Output is complete only when the result is OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindowsInput.Native;
using System.IO;

namespace BRADEVAN
{
    public class AddAction : Form
    {
        /// <summary>
        /// Wraps one key for the Key combo box. ToString returns Name, so the list shows the enum
        /// name, while Id is cast back to VirtualKeyCode on Add and Description feeds the tooltip.
        /// </summary>
        private class KeyCode
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }
        
        /// <summary>
        /// Stays null unless something is added to it; Dispose checks for null before disposing it.
        /// </summary>
        System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label ActionTypeLabel;
        private Label ScreenYLabel;
        private Label ScreenXLabel;
        private Label KeyLabel;
        private Label ModifierLabel;
        private ComboBox ActionType;
        private Button Add;
        private Button Cancel;
        private Label ArgumentsLabel;
        private Label ProcessPathLabel;
        private Label SleepTimeLabel;
        private Label MainDesktopLabel;
        private ComboBox Modifier;
        private ComboBox Key;
        private TextBox Arguments;
        private TextBox ProcessPath;
        private TextBox SleepTime;
        private TextBox ScreenY;
        private TextBox ScreenX;
        private CheckBox MainDesktop;
        private TextBox String;
        private Label StringLabel;
        private Label PageLabel;
        private ComboBox Page;
        private ComboBox Plugin;
        private Label PluginLabel;
        private TextBox PluginVariable;
        private Label PluginVariableLabel;
        

        /// <summary>
        /// Maps a numeric key code to its description text from the KeyCodes resource. The
        /// constructor fills it, and each KeyCode item reads its Description from it.
        /// </summary>
        private Dictionary<int, string> _keyDescriptions = new Dictionary<int, string>();
        /// <summary>
        /// A single tooltip shared by every Key item; Key_DrawItem moves it to the selected item,
        /// and closing the drop-down hides it.
        /// </summary>
        private ToolTip _toolTip1 = new ToolTip();
        /// <summary>
        /// Null until Add_Click runs. After that it holds a new MacroItem, even if a later check
        /// fails, so only an OK DialogResult means it is filled in.
        /// </summary>
        public MacroItem Output { get; set; }

        /// <summary>
        /// Runs InitializeComponent first, because the loops below add items to combo boxes that it
        /// creates. Pages are added as objects, and GoToPage later casts the selected one to
        /// FullPage, so app.Pages must contain FullPage items.
        /// </summary>
        public AddAction(FullApp app)
        {
            this.InitializeComponent();
            Icon = Properties.Resources.CALVILOR;
            



            // Each CRLF-separated line must read "id,description". int.Parse throws if the id is
            // not a number, Add throws on a repeated id, and any text after a second comma is
            // dropped.
            foreach (var item in Properties.Resources.KeyCodes.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                _keyDescriptions.Add(int.Parse(item.Split(',')[0]), item.Split(',')[1]);
            }

            // Items are enum names, so Add_Click and ActionType_SelectedValueChanged can turn the
            // selected text back into a MacroType with Enum.Parse.
            foreach (var el in Enum.GetNames(typeof(MacroType)))
            {
                ActionType.Items.Add(el);
            }

            // Enum.GetValues can return the same number more than once when several names share a
            // value. This list keeps only the first, so each code appears once in Key.
            List<int> added = new List<int>();
            foreach (VirtualKeyCode item in Enum.GetValues(typeof(VirtualKeyCode)))
            {
                if (!added.Contains((int)item))
                {
                    added.Add((int)item);

                    // The description lookup throws KeyNotFoundException if the resource has no
                    // line for this code, so the resource must cover every distinct VirtualKeyCode
                    // value.
                    var kc = new KeyCode
                    {
                        Id = (int)item,
                        Name = Enum.GetName(typeof(VirtualKeyCode), item),
                        Description = _keyDescriptions[(int)item]
                    };

                    Key.Items.Add(kc);
                }
            }

            foreach (var item in app.Pages)
            {
                Page.Items.Add(item);
            }

            foreach (var item in Program.Plugins)
            {
                // Plugins are listed by full type name, and that same string is stored in
                // Output.Plugin.
                Plugin.Items.Add(item.GetType().FullName);
            }

            // With OwnerDrawFixed, Windows calls Key_DrawItem for each visible item instead of
            // drawing the text itself. That hook is where the tooltip for the highlighted item
            // gets shown.
            Key.DrawMode = DrawMode.OwnerDrawFixed;
            Key.DrawItem += Key_DrawItem;
            Key.DropDownClosed += Key_DropDownClosed;
        }

        private void Key_DropDownClosed(object sender, EventArgs e)
        {
            _toolTip1.Hide(Key);
        }

        private void Key_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The index is -1 when there is no item to draw, such as an empty edit area with
            // nothing selected, and indexing Items with it would throw.
            if (e.Index < 0)
                return;
            string text = this.Key.GetItemText(this.Key.Items[e.Index]);
            string tooltipText = ((KeyCode)Key.Items[e.Index]).Description;

            e.DrawBackground();												//Colours the background the appropriate colour
            using (SolidBrush br = new SolidBrush(e.ForeColor))		//Get a brush the same colour as the foreground
            {
                e.Graphics.DrawString(text, e.Font, br, e.Bounds);		//Draw the string
            }

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)  //If this item is selected
            {
                // The coordinates are relative to the Key control, so the tip appears at the
                // bottom-right corner of the highlighted row and follows the highlight as it
                // moves.
                _toolTip1.Show(tooltipText, Key, e.Bounds.Right, e.Bounds.Bottom);
            }
            e.DrawFocusRectangle();									//Draws a dotted outline if the item is focused
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Add_Click(object sender, EventArgs e)
        {
            // Validation happens inside the switch. Each failed check shows a message and returns
            // without setting DialogResult, so the form stays open for the user to correct the
            // input.
            if (ActionType.SelectedItem == null)
            {
                MessageBox.Show("Please Select A Type");
                return;
            }

            Output = new MacroItem();

            // The selected item is the enum name text added in the constructor, so parsing it
            // gives back the matching MacroType.
            Output.Type = (MacroType)Enum.Parse(typeof(MacroType), ActionType.SelectedItem.ToString());
            switch (Output.Type)
            {
                case MacroType.KeyPress:
                case MacroType.KeyDown:
                case MacroType.KeyUp:
                    if (Key.SelectedItem == null)
                    {
                        MessageBox.Show("Please Select A Key");
                        return;
                    }

                    // Cast the stored int back to the enum; Id came from that same enum, so it
                    // maps to a defined key.
                    Output.KeyCode = (VirtualKeyCode)((KeyCode)Key.SelectedItem).Id;
                    break;
                case MacroType.TypeString:
                    if (string.IsNullOrEmpty(String.Text))
                    {
                        MessageBox.Show("Please Select A Key");
                        return;
                    }

                    Output.TypeString = String.Text;
                    break;
                case MacroType.ModifiedKeyStroke:
                    if (Key.SelectedItem == null)
                    {
                        MessageBox.Show("Please Select A Key");
                        return;
                    }

                    if (Modifier.SelectedItem == null)
                    {
                        MessageBox.Show("Please Select A Modifier");
                        return;
                    }

                    Output.KeyCode = (VirtualKeyCode)((KeyCode)Key.SelectedItem).Id;
                    Output.ModKeyCodes = new List<VirtualKeyCode>();

                    // Each label must match a Modifier item from InitializeComponent exactly. Keys
                    // are added in the order SHIFT, CONTROL, LMENU, LWIN. For example, "Ctrl+Alt"
                    // gives [CONTROL, LMENU]. A label with no matching case leaves the list empty.
                    switch (Modifier.SelectedItem.ToString())
                    {
                        case "Shift":
                            Output.ModKeyCodes.Add(VirtualKeyCode.SHIFT);
                            break;
                        case "Ctrl":
                            Output.ModKeyCodes.Add(VirtualKeyCode.CONTROL);
                            break;
                        case "Alt":
                            Output.ModKeyCodes.Add(VirtualKeyCode.LMENU);
                            break;
                        case "Win":
                            Output.ModKeyCodes.Add(VirtualKeyCode.LWIN);
                            break;
                        case "Shift+Ctrl":
                            Output.ModKeyCodes.Add(VirtualKeyCode.SHIFT);
                            Output.ModKeyCodes.Add(VirtualKeyCode.CONTROL);
                            break;
                        case "Shift+Alt":
                            Output.ModKeyCodes.Add(VirtualKeyCode.SHIFT);
                            Output.ModKeyCodes.Add(VirtualKeyCode.LMENU);
                            break;
                        case "Ctrl+Alt":
                            Output.ModKeyCodes.Add(VirtualKeyCode.CONTROL);
                            Output.ModKeyCodes.Add(VirtualKeyCode.LMENU);
                            break;
                        case "Shift+Ctrl+Alt":
                            Output.ModKeyCodes.Add(VirtualKeyCode.SHIFT);
                            Output.ModKeyCodes.Add(VirtualKeyCode.CONTROL);
                            Output.ModKeyCodes.Add(VirtualKeyCode.LMENU);
                            break;
                        case "Shift+Win":
                            Output.ModKeyCodes.Add(VirtualKeyCode.SHIFT);
                            Output.ModKeyCodes.Add(VirtualKeyCode.LWIN);
                            break;
                        case "Ctrl+Win":
                            Output.ModKeyCodes.Add(VirtualKeyCode.CONTROL);
                            Output.ModKeyCodes.Add(VirtualKeyCode.LWIN);
                            break;
                        case "Alt+Win":
                            Output.ModKeyCodes.Add(VirtualKeyCode.LMENU);
                            Output.ModKeyCodes.Add(VirtualKeyCode.LWIN);
                            break;
                        case "Shift+Ctrl+Win":
                            Output.ModKeyCodes.Add(VirtualKeyCode.SHIFT);
                            Output.ModKeyCodes.Add(VirtualKeyCode.CONTROL);
                            Output.ModKeyCodes.Add(VirtualKeyCode.LWIN);
                            break;
                        case "Shift+Alt+Win":
                            Output.ModKeyCodes.Add(VirtualKeyCode.SHIFT);
                            Output.ModKeyCodes.Add(VirtualKeyCode.LMENU);
                            Output.ModKeyCodes.Add(VirtualKeyCode.LWIN);
                            break;
                        case "Ctrl+Alt+Win":
                            Output.ModKeyCodes.Add(VirtualKeyCode.CONTROL);
                            Output.ModKeyCodes.Add(VirtualKeyCode.LMENU);
                            Output.ModKeyCodes.Add(VirtualKeyCode.LWIN);
                            break;
                        case "Shift+Ctrl+Alt+Win":
                            Output.ModKeyCodes.Add(VirtualKeyCode.SHIFT);
                            Output.ModKeyCodes.Add(VirtualKeyCode.CONTROL);
                            Output.ModKeyCodes.Add(VirtualKeyCode.LMENU);
                            Output.ModKeyCodes.Add(VirtualKeyCode.LWIN);
                            break;
                    }
                    break;
                case MacroType.MouseClick:
                case MacroType.MouseDoubleClick:
                case MacroType.MouseRightClick:
                    int x;
                    // TryParse accepts only whole Int32 text. For example, "120" gives 120, while
                    // "12.5" or an empty box fails and shows the message.
                    if(!int.TryParse(ScreenX.Text, out x))
                    {
                        MessageBox.Show("Screen X Must Be A Valid Number");
                        return;
                    }

                    int y;
                    if(!int.TryParse(ScreenY.Text, out y))
                    {
                        MessageBox.Show("Screen Y Must Be A Valid Number");
                        return;
                    }

                    Output.MouseX = x;
                    Output.MouseY = y;

                    // The checkbox value is stored as a flag next to the coordinates.
                    Output.MainDesktop = MainDesktop.Checked;
                    break;
                case MacroType.RunCommand:
                    // File.Exists returns false for an empty path and for a directory, so either
                    // case stops here. Arguments is stored without any check and may be empty.
                    if (!File.Exists(ProcessPath.Text))
                    {
                        MessageBox.Show("File Does Not Exist");
                        return;
                    }

                    Output.FilePath = ProcessPath.Text;
                    Output.Arguments = Arguments.Text;
                    break;
                case MacroType.Sleep:
                    int milli;
                    if (!int.TryParse(SleepTime.Text, out milli))
                    {
                        MessageBox.Show("Sleep Time Must Be A Valid Number");
                        return;
                    }

                    // The text is read as milliseconds. For example, "1500" becomes a TimeSpan of
                    // 1.5 seconds.
                    Output.SleepTime = new TimeSpan(0, 0, 0, 0, milli);
                    break;
                case MacroType.GoToPage:
                    if (Page.SelectedItem == null)
                    {
                        MessageBox.Show("Please Select A Page");
                        return;
                    }
                    // Page items came from app.Pages, so this cast relies on those being FullPage
                    // objects.
                    Output.Page = (FullPage)Page.SelectedItem;
                    break;
                case MacroType.Plugin:
                    if(Plugin.SelectedItem == null)
                    {
                        MessageBox.Show("Please Select A Plugin");
                        return;
                    }
                    Output.Plugin = (string)Plugin.SelectedItem;
                    // The plugin variable is free text and may be empty; only the plugin choice is
                    // required.
                    Output.PluginVariable = PluginVariable.Text;
                    break;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void ActionType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Hide every optional input first, then show only the group for the chosen type, so a
            // control from an earlier choice never stays visible. Hidden controls keep their text,
            // but Add_Click reads only the fields for the selected type.
            Key.Visible = false;
            KeyLabel.Visible = false;
            Modifier.Visible = false;
            ModifierLabel.Visible = false;

            ScreenX.Visible = false;
            ScreenY.Visible = false;
            MainDesktop.Visible = false;
            ScreenXLabel.Visible = false;
            ScreenYLabel.Visible = false;
            MainDesktopLabel.Visible = false;

            ProcessPath.Visible = false;
            Arguments.Visible = false;
            ProcessPathLabel.Visible = false;
            ArgumentsLabel.Visible = false;

            SleepTime.Visible = false;
            SleepTimeLabel.Visible = false;

            StringLabel.Visible = false;
            String.Visible = false;

            PageLabel.Visible = false;
            Page.Visible = false;

            PluginLabel.Visible = false;
            Plugin.Visible = false;

            PluginVariableLabel.Visible = false;
            PluginVariable.Visible = false;

            switch ((MacroType)Enum.Parse(typeof(MacroType),ActionType.SelectedItem.ToString()))
            {
                case MacroType.KeyPress:
                case MacroType.KeyUp:
                case MacroType.KeyDown:
                    Key.Visible = true;
                    KeyLabel.Visible = true;
                    break;
                case MacroType.TypeString:
                    String.Visible = true;
                    StringLabel.Visible = true;
                    break;
                case MacroType.ModifiedKeyStroke:
                    Modifier.Visible = true;
                    Key.Visible = true;
                    ModifierLabel.Visible = true;
                    KeyLabel.Visible = true;
                    break;
                case MacroType.MouseClick:
                case MacroType.MouseDoubleClick:
                case MacroType.MouseRightClick:
                    ScreenX.Visible = true;
                    ScreenY.Visible = true;
                    MainDesktop.Visible = true;
                    ScreenXLabel.Visible = true;
                    ScreenYLabel.Visible = true;
                    MainDesktopLabel.Visible = true;
                    break;
                case MacroType.RunCommand:
                    ProcessPath.Visible = true;
                    Arguments.Visible = true;
                    ProcessPathLabel.Visible = true;
                    ArgumentsLabel.Visible = true;
                    break;
                case MacroType.Sleep:
                    SleepTime.Visible = true;
                    SleepTimeLabel.Visible = true;
                    break;
                case MacroType.GoToPage:
                    PageLabel.Visible = true;
                    Page.Visible = true;
                    break;
                case MacroType.Plugin:
                    PluginLabel.Visible = true;
                    Plugin.Visible = true;
                    PluginVariableLabel.Visible = true;
                    PluginVariable.Visible = true;
                    break;
            }
        }

        #region winforms code
        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer,
        /// then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        
        
        
        
        /// <summary>
        /// Places every control on a two-column table. Label rows are 16 pixels high and input rows
        /// are 26, a percent row takes the leftover height, and Cancel/Add sit in row 19. All
        /// inputs start hidden except the type picker and its label.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Plugin = new System.Windows.Forms.ComboBox();
            this.PluginLabel = new System.Windows.Forms.Label();
            this.Page = new System.Windows.Forms.ComboBox();
            this.PageLabel = new System.Windows.Forms.Label();
            this.String = new System.Windows.Forms.TextBox();
            this.StringLabel = new System.Windows.Forms.Label();
            this.Arguments = new System.Windows.Forms.TextBox();
            this.ProcessPath = new System.Windows.Forms.TextBox();
            this.SleepTime = new System.Windows.Forms.TextBox();
            this.ScreenY = new System.Windows.Forms.TextBox();
            this.ScreenX = new System.Windows.Forms.TextBox();
            this.Key = new System.Windows.Forms.ComboBox();
            this.Modifier = new System.Windows.Forms.ComboBox();
            this.ArgumentsLabel = new System.Windows.Forms.Label();
            this.ProcessPathLabel = new System.Windows.Forms.Label();
            this.SleepTimeLabel = new System.Windows.Forms.Label();
            this.MainDesktopLabel = new System.Windows.Forms.Label();
            this.Add = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.ScreenYLabel = new System.Windows.Forms.Label();
            this.ScreenXLabel = new System.Windows.Forms.Label();
            this.KeyLabel = new System.Windows.Forms.Label();
            this.ModifierLabel = new System.Windows.Forms.Label();
            this.ActionType = new System.Windows.Forms.ComboBox();
            this.ActionTypeLabel = new System.Windows.Forms.Label();
            this.MainDesktop = new System.Windows.Forms.CheckBox();
            this.PluginVariableLabel = new System.Windows.Forms.Label();
            this.PluginVariable = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.PluginVariable, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.PluginVariableLabel, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.Plugin, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.PluginLabel, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.Page, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.PageLabel, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.String, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.StringLabel, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.Arguments, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.ProcessPath, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.SleepTime, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.ScreenY, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.ScreenX, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.Key, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.Modifier, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ArgumentsLabel, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.ProcessPathLabel, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.SleepTimeLabel, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.MainDesktopLabel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.Add, 1, 19);
            this.tableLayoutPanel1.Controls.Add(this.Cancel, 0, 19);
            this.tableLayoutPanel1.Controls.Add(this.ScreenYLabel, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.ScreenXLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.KeyLabel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ModifierLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ActionType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ActionTypeLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.MainDesktop, 0, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 20;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(213, 470);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // Plugin
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.Plugin, 2);
            this.Plugin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Plugin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Plugin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Plugin.FormattingEnabled = true;
            this.Plugin.Location = new System.Drawing.Point(2, 312);
            this.Plugin.Margin = new System.Windows.Forms.Padding(2);
            this.Plugin.Name = "Plugin";
            this.Plugin.Size = new System.Drawing.Size(209, 23);
            this.Plugin.TabIndex = 38;
            this.Plugin.Visible = false;
            // 
            // PluginLabel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.PluginLabel, 2);
            this.PluginLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PluginLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PluginLabel.Location = new System.Drawing.Point(0, 294);
            this.PluginLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PluginLabel.Name = "PluginLabel";
            this.PluginLabel.Size = new System.Drawing.Size(213, 16);
            this.PluginLabel.TabIndex = 37;
            this.PluginLabel.Text = "Plugin:";
            this.PluginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PluginLabel.Visible = false;
            // 
            // Page
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.Page, 2);
            this.Page.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Page.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Page.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Page.FormattingEnabled = true;
            this.Page.Location = new System.Drawing.Point(2, 270);
            this.Page.Margin = new System.Windows.Forms.Padding(2);
            this.Page.Name = "Page";
            this.Page.Size = new System.Drawing.Size(209, 23);
            this.Page.TabIndex = 36;
            this.Page.Visible = false;
            // 
            // PageLabel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.PageLabel, 2);
            this.PageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PageLabel.Location = new System.Drawing.Point(0, 252);
            this.PageLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PageLabel.Name = "PageLabel";
            this.PageLabel.Size = new System.Drawing.Size(213, 16);
            this.PageLabel.TabIndex = 35;
            this.PageLabel.Text = "Page:";
            this.PageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PageLabel.Visible = false;
            // 
            // String
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.String, 2);
            this.String.Dock = System.Windows.Forms.DockStyle.Fill;
            this.String.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.String.Location = new System.Drawing.Point(2, 228);
            this.String.Margin = new System.Windows.Forms.Padding(2);
            this.String.Name = "String";
            this.String.Size = new System.Drawing.Size(209, 23);
            this.String.TabIndex = 34;
            this.String.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.String.Visible = false;
            // 
            // StringLabel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.StringLabel, 2);
            this.StringLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StringLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StringLabel.Location = new System.Drawing.Point(0, 210);
            this.StringLabel.Margin = new System.Windows.Forms.Padding(0);
            this.StringLabel.Name = "StringLabel";
            this.StringLabel.Size = new System.Drawing.Size(213, 16);
            this.StringLabel.TabIndex = 33;
            this.StringLabel.Text = "String:";
            this.StringLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StringLabel.Visible = false;
            // 
            // Arguments
            // 
            this.Arguments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Arguments.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Arguments.Location = new System.Drawing.Point(108, 186);
            this.Arguments.Margin = new System.Windows.Forms.Padding(2);
            this.Arguments.Name = "Arguments";
            this.Arguments.Size = new System.Drawing.Size(103, 23);
            this.Arguments.TabIndex = 32;
            this.Arguments.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Arguments.Visible = false;
            // 
            // ProcessPath
            // 
            this.ProcessPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcessPath.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProcessPath.Location = new System.Drawing.Point(2, 186);
            this.ProcessPath.Margin = new System.Windows.Forms.Padding(2);
            this.ProcessPath.Name = "ProcessPath";
            this.ProcessPath.Size = new System.Drawing.Size(102, 23);
            this.ProcessPath.TabIndex = 31;
            this.ProcessPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ProcessPath.Visible = false;
            // 
            // SleepTime
            // 
            this.SleepTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SleepTime.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SleepTime.Location = new System.Drawing.Point(108, 144);
            this.SleepTime.Margin = new System.Windows.Forms.Padding(2);
            this.SleepTime.Name = "SleepTime";
            this.SleepTime.Size = new System.Drawing.Size(103, 23);
            this.SleepTime.TabIndex = 30;
            this.SleepTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SleepTime.Visible = false;
            // 
            // ScreenY
            // 
            this.ScreenY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScreenY.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScreenY.Location = new System.Drawing.Point(108, 102);
            this.ScreenY.Margin = new System.Windows.Forms.Padding(2);
            this.ScreenY.Name = "ScreenY";
            this.ScreenY.Size = new System.Drawing.Size(103, 23);
            this.ScreenY.TabIndex = 28;
            this.ScreenY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ScreenY.Visible = false;
            // 
            // ScreenX
            // 
            this.ScreenX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScreenX.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScreenX.Location = new System.Drawing.Point(2, 102);
            this.ScreenX.Margin = new System.Windows.Forms.Padding(2);
            this.ScreenX.Name = "ScreenX";
            this.ScreenX.Size = new System.Drawing.Size(102, 23);
            this.ScreenX.TabIndex = 27;
            this.ScreenX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ScreenX.Visible = false;
            // 
            // Key
            // 
            this.Key.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Key.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Key.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Key.FormattingEnabled = true;
            this.Key.Location = new System.Drawing.Point(108, 60);
            this.Key.Margin = new System.Windows.Forms.Padding(2);
            this.Key.Name = "Key";
            this.Key.Size = new System.Drawing.Size(103, 23);
            this.Key.TabIndex = 26;
            this.Key.Visible = false;
            // 
            // Modifier
            // 
            this.Modifier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Modifier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Modifier.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Modifier.FormattingEnabled = true;
            this.Modifier.Items.AddRange(new object[] {
            "Shift",
            "Ctrl",
            "Alt",
            "Win",
            "Shift+Ctrl",
            "Shift+Alt",
            "Ctrl+Alt",
            "Shift+Ctrl+Alt",
            "Shift+Win",
            "Ctrl+Win",
            "Alt+Win",
            "Shift+Ctrl+Win",
            "Shift+Alt+Win",
            "Ctrl+Alt+Win",
            "Shift+Ctrl+Alt+Win"});
            this.Modifier.Location = new System.Drawing.Point(2, 60);
            this.Modifier.Margin = new System.Windows.Forms.Padding(2);
            this.Modifier.Name = "Modifier";
            this.Modifier.Size = new System.Drawing.Size(102, 23);
            this.Modifier.TabIndex = 25;
            this.Modifier.Visible = false;
            // 
            // ArgumentsLabel
            // 
            this.ArgumentsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ArgumentsLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ArgumentsLabel.Location = new System.Drawing.Point(106, 168);
            this.ArgumentsLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ArgumentsLabel.Name = "ArgumentsLabel";
            this.ArgumentsLabel.Size = new System.Drawing.Size(107, 16);
            this.ArgumentsLabel.TabIndex = 24;
            this.ArgumentsLabel.Text = "Arguments:";
            this.ArgumentsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ArgumentsLabel.Visible = false;
            // 
            // ProcessPathLabel
            // 
            this.ProcessPathLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcessPathLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProcessPathLabel.Location = new System.Drawing.Point(0, 168);
            this.ProcessPathLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ProcessPathLabel.Name = "ProcessPathLabel";
            this.ProcessPathLabel.Size = new System.Drawing.Size(106, 16);
            this.ProcessPathLabel.TabIndex = 23;
            this.ProcessPathLabel.Text = "Process Path:";
            this.ProcessPathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ProcessPathLabel.Visible = false;
            // 
            // SleepTimeLabel
            // 
            this.SleepTimeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SleepTimeLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SleepTimeLabel.Location = new System.Drawing.Point(106, 126);
            this.SleepTimeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.SleepTimeLabel.Name = "SleepTimeLabel";
            this.SleepTimeLabel.Size = new System.Drawing.Size(107, 16);
            this.SleepTimeLabel.TabIndex = 22;
            this.SleepTimeLabel.Text = "Sleep Time (ms):";
            this.SleepTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SleepTimeLabel.Visible = false;
            // 
            // MainDesktopLabel
            // 
            this.MainDesktopLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainDesktopLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainDesktopLabel.Location = new System.Drawing.Point(0, 126);
            this.MainDesktopLabel.Margin = new System.Windows.Forms.Padding(0);
            this.MainDesktopLabel.Name = "MainDesktopLabel";
            this.MainDesktopLabel.Size = new System.Drawing.Size(106, 16);
            this.MainDesktopLabel.TabIndex = 21;
            this.MainDesktopLabel.Text = "Main Desktop:";
            this.MainDesktopLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MainDesktopLabel.Visible = false;
            // 
            // Add
            // 
            this.Add.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Add.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Add.Location = new System.Drawing.Point(108, 446);
            this.Add.Margin = new System.Windows.Forms.Padding(2);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(103, 22);
            this.Add.TabIndex = 20;
            this.Add.Text = "Add";
            this.Add.UseVisualStyleBackColor = true;
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // Cancel
            // 
            this.Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cancel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cancel.Location = new System.Drawing.Point(2, 446);
            this.Cancel.Margin = new System.Windows.Forms.Padding(2);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(102, 22);
            this.Cancel.TabIndex = 19;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // ScreenYLabel
            // 
            this.ScreenYLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScreenYLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScreenYLabel.Location = new System.Drawing.Point(106, 84);
            this.ScreenYLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ScreenYLabel.Name = "ScreenYLabel";
            this.ScreenYLabel.Size = new System.Drawing.Size(107, 16);
            this.ScreenYLabel.TabIndex = 15;
            this.ScreenYLabel.Text = "Screen Y:";
            this.ScreenYLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ScreenYLabel.Visible = false;
            // 
            // ScreenXLabel
            // 
            this.ScreenXLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScreenXLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScreenXLabel.Location = new System.Drawing.Point(0, 84);
            this.ScreenXLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ScreenXLabel.Name = "ScreenXLabel";
            this.ScreenXLabel.Size = new System.Drawing.Size(106, 16);
            this.ScreenXLabel.TabIndex = 14;
            this.ScreenXLabel.Text = "Screen X:";
            this.ScreenXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ScreenXLabel.Visible = false;
            // 
            // KeyLabel
            // 
            this.KeyLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KeyLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyLabel.Location = new System.Drawing.Point(106, 42);
            this.KeyLabel.Margin = new System.Windows.Forms.Padding(0);
            this.KeyLabel.Name = "KeyLabel";
            this.KeyLabel.Size = new System.Drawing.Size(107, 16);
            this.KeyLabel.TabIndex = 13;
            this.KeyLabel.Text = "Key:";
            this.KeyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.KeyLabel.Visible = false;
            // 
            // ModifierLabel
            // 
            this.ModifierLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModifierLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ModifierLabel.Location = new System.Drawing.Point(0, 42);
            this.ModifierLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ModifierLabel.Name = "ModifierLabel";
            this.ModifierLabel.Size = new System.Drawing.Size(106, 16);
            this.ModifierLabel.TabIndex = 12;
            this.ModifierLabel.Text = "Modifier:";
            this.ModifierLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ModifierLabel.Visible = false;
            // 
            // ActionType
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ActionType, 2);
            this.ActionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ActionType.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActionType.FormattingEnabled = true;
            this.ActionType.Location = new System.Drawing.Point(2, 18);
            this.ActionType.Margin = new System.Windows.Forms.Padding(2);
            this.ActionType.Name = "ActionType";
            this.ActionType.Size = new System.Drawing.Size(209, 23);
            this.ActionType.TabIndex = 11;
            this.ActionType.SelectedValueChanged += new System.EventHandler(this.ActionType_SelectedValueChanged);
            // 
            // ActionTypeLabel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ActionTypeLabel, 2);
            this.ActionTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActionTypeLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActionTypeLabel.Location = new System.Drawing.Point(0, 0);
            this.ActionTypeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ActionTypeLabel.Name = "ActionTypeLabel";
            this.ActionTypeLabel.Size = new System.Drawing.Size(213, 16);
            this.ActionTypeLabel.TabIndex = 8;
            this.ActionTypeLabel.Text = "Type:";
            this.ActionTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MainDesktop
            // 
            this.MainDesktop.AutoSize = true;
            this.MainDesktop.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MainDesktop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainDesktop.Location = new System.Drawing.Point(2, 144);
            this.MainDesktop.Margin = new System.Windows.Forms.Padding(2);
            this.MainDesktop.Name = "MainDesktop";
            this.MainDesktop.Size = new System.Drawing.Size(102, 22);
            this.MainDesktop.TabIndex = 29;
            this.MainDesktop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MainDesktop.UseVisualStyleBackColor = true;
            this.MainDesktop.Visible = false;
            // 
            // PluginVariableLabel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.PluginVariableLabel, 2);
            this.PluginVariableLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PluginVariableLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PluginVariableLabel.Location = new System.Drawing.Point(0, 336);
            this.PluginVariableLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PluginVariableLabel.Name = "PluginVariableLabel";
            this.PluginVariableLabel.Size = new System.Drawing.Size(213, 16);
            this.PluginVariableLabel.TabIndex = 39;
            this.PluginVariableLabel.Text = "Plugin Variable:";
            this.PluginVariableLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PluginVariableLabel.Visible = false;
            // 
            // PluginVariable
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.PluginVariable, 2);
            this.PluginVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PluginVariable.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PluginVariable.Location = new System.Drawing.Point(2, 354);
            this.PluginVariable.Margin = new System.Windows.Forms.Padding(2);
            this.PluginVariable.Name = "PluginVariable";
            this.PluginVariable.Size = new System.Drawing.Size(209, 23);
            this.PluginVariable.TabIndex = 40;
            this.PluginVariable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.PluginVariable.Visible = false;
            // 
            // AddAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(213, 470);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(229, 279);
            this.Name = "AddAction";
            this.Text = "CALVILOR - Add Action";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
