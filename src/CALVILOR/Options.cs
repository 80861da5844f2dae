/*
 * Lets the user edit each paired device's settings through a single form: listen port, tile grid
 * size, orientation, background colour, and per-application pages of tiles. Work flows as a chain
 * of selection events. Choosing a device loads its fields and applications. Choosing an
 * application loads its pages. Choosing a page rebuilds the button grid. Every edit is written
 * straight onto the shared objects held by Program.SysTray, so closing the form is the only save
 * step. Tile and page copies are kept in form fields between the copy and paste clicks.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRADEVAN.Forms;

namespace BRADEVAN
{
    public partial class Options : Form
    {
        private PairedDevice _newDevice;
        /// <summary>
        /// Holds a reference to the copied tile, not a snapshot; the Copy call only happens at
        /// paste time, so edits made after copying show up in what gets pasted.
        /// </summary>
        private FullTile _copiedTile;
        /// <summary>
        /// Also a plain reference set by CopyPage_Click, so the pasted page reflects the source
        /// page as it stands at paste time.
        /// </summary>
        private FullPage _copiedPage;

        public Options(PairedDevice newDevice = null)
        {
            InitializeComponent();
            Icon = Properties.Resources.CALVILOR;

            _newDevice = newDevice;

            // Reads the stored port into the text box, or registers the default 43219 (the same
            // value the text box starts with) so later writes always find an entry.
            if (Program.SysTray.AppOptions.Any(ao => ao.Name == "ListenPort"))
            {
                ListenPort.Text = Program.SysTray.AppOptions.First(ao => ao.Name == "ListenPort").Value.ToString();
            }
            else
            {
                Program.SysTray.AppOptions.Add(new AppOption("ListenPort", 43219));
            }

            RefreshDevices();

            // Picks the device to show, in this order: the one passed in, then the device tagged
            // on the first connected client, then the first listed. Each assignment raises
            // Devices_SelectedIndexChanged, which loads that device.
            if (newDevice != null)
            {
                Devices.SelectedItem = newDevice;
            }
            else if (Program.SysTray.Listener.Clients.Count > 0)
            {
                Devices.SelectedItem = Program.SysTray.Listener.Clients[0].Tag;
            }
            else if (Devices.Items.Count > 0)
            {
                Devices.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the device list sorted by name and tries to reselect the device that was
        /// selected before, so callers can refresh without losing the user's place.
        /// </summary>
        public void RefreshDevices()
        {
            var selected = (PairedDevice)Devices.SelectedItem;
            Devices.Items.Clear();
            if (Program.SysTray.Devices.Any())
            {
                foreach (var device in Program.SysTray.Devices.OrderBy(d => d.Name))
                {
                    Devices.Items.Add(device);
                }
            }
            Devices.SelectedItem = selected;
        }

        private void Save_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ListenPort_TextChanged(object sender, EventArgs e)
        {
        }

        private void ListenPort_Leave(object sender, EventArgs e)
        {
            int port;
            // Accepts only whole numbers from 1 to 65534. On failure it refocuses the box and
            // leaves the stored option unchanged, so the user can't leave the field with a bad
            // value.
            if (int.TryParse(ListenPort.Text, out port) == false
                || port > 65534
                || port < 1)
            {
                MessageBox.Show("Error: Invalid Port Number (1-65534)");
                ListenPort.Focus();
                return;
            }

            // Updates the existing "ListenPort" entry in place, or adds one if none exists, so
            // there is never more than one entry from this path.
            if (Program.SysTray.AppOptions.Any(ao => ao.Name == "ListenPort"))
            {
                Program.SysTray.AppOptions.First(ao => ao.Name == "ListenPort").Value = port;
            }
            else
            {
                Program.SysTray.AppOptions.Add(new AppOption("ListenPort", port));
            }
        }

        private void Devices_SelectedIndexChanged(object sender, EventArgs e)
        {
            var device = (PairedDevice)Devices.SelectedItem;
            GridHeight.Text = device.GridHeight.ToString();
            GridWidth.Text = device.GridWidth.ToString();
            if (device.GridWidth != 0
                && device.GridHeight != 0)
            {
                // Shows pixels per tile. For example, 1080 wide over 4 columns and 1920 high over
                // 6 rows gives "270 x 320". N0 rounds to whole numbers, so 1080 / 7 shows "154".
                // The zero check above keeps this from dividing by zero.
                TileSize.Text = ((decimal)device.Width / (decimal)device.GridWidth).ToString("N0") + " x "
                    + ((decimal)device.Height / (decimal)device.GridHeight).ToString("N0");
            }
            // Alpha is forced to 255 because the device stores only red, green and blue.
            BackgroundColour.BackColor = System.Drawing.Color.FromArgb(255, device.BgRed, device.BgGreen, device.BgBlue);

            // The handler is detached while the stored orientation is shown, so loading a device
            // doesn't run the handler that writes Portrait back onto the selected device.
            Orientation.SelectedValueChanged -= Orientation_SelectedValueChanged;
            Orientation.SelectedIndex = Orientation.Items.IndexOf(device.Portrait ? "Portrait" : "Landscape");
            Orientation.SelectedValueChanged += Orientation_SelectedValueChanged;

            RefreshApplications(device);
            GridHeight.Enabled = true;
            GridWidth.Enabled = true;
            Orientation.Enabled = true;
            Application.Enabled = true;

            // An application is selected only once both grid dimensions are set. That selection
            // runs Application_SelectedIndexChanged, then RefreshPages, then RefreshGrid, and
            // RefreshGrid would otherwise stop with a message on a zero grid.
            if (device.GridWidth != 0
                && device.GridHeight != 0)
            {
                Application.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the application list sorted by ProcessName and restores the previous selection if
        /// that app still belongs to this device.
        /// </summary>
        private void RefreshApplications(PairedDevice device)
        {
            var oldApp = (FullApp)Application.SelectedItem;
            Application.Items.Clear();
            // A device with no apps gets a "Default" app with an empty page list, so the list is
            // never empty and index 0 always exists.
            if (device.Apps.Count == 0)
            {
                var newApp = new FullApp();
                newApp.ProcessName = "Default";
                newApp.ProcessTitle = "Default";
                newApp.Pages = new List<FullPage>();
                device.Apps.Add(newApp);
            }
            foreach (var app in device.Apps.OrderBy(a => a.ProcessName))
            {
                Application.Items.Add(app);
            }
            if (device.Apps.Contains(oldApp))
            {
                Application.SelectedItem = oldApp;
            }
        }

        private void GridHeight_Leave(object sender, EventArgs e)
        {
            var device = (PairedDevice)Devices.SelectedItem;
            int height;
            // Negative values are rejected, but zero is allowed. A zero dimension just leaves the
            // tile size and page grid unset until both values are non-zero.
            if (int.TryParse(GridHeight.Text, out height) == false
                || height < 0)
            {
                MessageBox.Show("Error: Invalid Grid Height");
                GridHeight.Focus();
                return;
            }
            device.GridHeight = height;
            if (device.GridWidth != 0
                && device.GridHeight != 0)
            {
                TileSize.Text = ((decimal)device.Width / (decimal)device.GridWidth).ToString("N0") + " x "
                    + ((decimal)device.Height / (decimal)device.GridHeight).ToString("N0");
                // When the grid first becomes usable, this starts the application → pages → grid
                // chain that Devices_SelectedIndexChanged skipped while a dimension was zero.
                if (Application.SelectedIndex < 0)
                {
                    Application.SelectedIndex = 0;
                }
            }
        }

        private void GridWidth_Leave(object sender, EventArgs e)
        {
            var device = (PairedDevice)Devices.SelectedItem;
            int width;
            if (int.TryParse(GridWidth.Text, out width) == false
                || width < 0)
            {
                MessageBox.Show("Error: Invalid Grid Width");
                GridWidth.Focus();
                return;
            }
            device.GridWidth = width;
            if (device.GridWidth != 0
                && device.GridHeight != 0)
            {
                // Same tile-size calculation as in Devices_SelectedIndexChanged, redone because
                // the column count just changed.
                TileSize.Text = ((decimal)device.Width / (decimal)device.GridWidth).ToString("N0") + " x "
                    + ((decimal)device.Height / (decimal)device.GridHeight).ToString("N0");
                if (Application.SelectedIndex < 0)
                {
                    Application.SelectedIndex = 0;
                }
            }
        }

        private void Orientation_SelectedValueChanged(object sender, EventArgs e)
        {
            ((PairedDevice)Devices.SelectedItem).Portrait = Orientation.SelectedItem.ToString() == "Portrait";
        }

        /// <summary>
        /// Loading the pages and then forcing index 0 always shows the first page by PageOrder.
        /// Setting the index raises Pages_SelectedIndexChanged, which redraws the grid.
        /// </summary>
        private void Application_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshPages();
            Pages.SelectedIndex = 0;
        }

        private void RefreshPages()
        {
            // The old page is captured before Items.Clear so the selection can be restored after
            // the list is rebuilt.
            var oldPage = (FullPage)Pages.SelectedItem;
            var app = (FullApp)Application.SelectedItem;

            Pages.Items.Clear();
            // An app with no pages gets a "Default" page with order 1, so Pages.SelectedIndex = 0
            // in the caller always has an item.
            if (app.Pages.Count == 0)
            {
                var newPage = new FullPage();
                newPage.Id = Guid.NewGuid();
                newPage.PageName = "Default";
                newPage.PageOrder = 1;
                newPage.Tiles = new List<FullTile>();
                app.Pages.Add(newPage);
            }
            // Replaces app.Pages with a new list sorted by PageOrder, so list position, combo
            // order and PageOrder agree for the move and paste handlers.
            app.Pages = app.Pages.OrderBy(p => p.PageOrder).ToList();

            foreach (var page in app.Pages)
            {
                Pages.Items.Add(page);
            }

            Pages.Enabled = true;
            if (app.Pages.Contains(oldPage))
            {
                Pages.SelectedItem = oldPage;
            }
        }

        private void Pages_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        private void RefreshGrid()
        {
            var device = (PairedDevice)Devices.SelectedItem;
            var app = (FullApp)Application.SelectedItem;
            var page = (FullPage)Pages.SelectedItem;

            // Stops before touching the layout, so an unset grid keeps whatever buttons were shown
            // before.
            if (device.GridHeight == 0
                || device.GridWidth == 0)
            {
                MessageBox.Show("You must set the Grid Width and Grid Height first.");
                return;
            }

            KeyboardLayout.Controls.Clear();

            // Every row and column gets a 100 percent style, and percentages are shared in
            // proportion, so each cell gets an equal share. With 3 rows, each takes one third of
            // the height.
            KeyboardLayout.RowCount = device.GridHeight;
            KeyboardLayout.ColumnCount = device.GridWidth;

            KeyboardLayout.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            KeyboardLayout.RowStyles.Clear();
            for (int r = 0; r < KeyboardLayout.RowCount; r++)
            {
                KeyboardLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            }

            KeyboardLayout.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            KeyboardLayout.ColumnStyles.Clear();
            for (int r = 0; r < KeyboardLayout.ColumnCount; r++)
            {
                KeyboardLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            }

            for (int row = 0; row < KeyboardLayout.RowCount; row++)
            {
                for (int col = 0; col < KeyboardLayout.ColumnCount; col++)
                {
                    // After Controls.Clear, only a button spanned across from an earlier cell can
                    // occupy a position, so this check keeps a spanning tile from getting a blank
                    // button placed under it.
                    if (KeyboardLayout.GetControlFromPosition(col, row) == null)
                    {
                        var button = new Button();
                        button.Dock = System.Windows.Forms.DockStyle.Fill;
                        // Bound to MouseUp rather than Click, so the handler receives
                        // MouseEventArgs and can tell left from right buttons.
                        button.MouseUp += ButtonOnClick;
                        FullTile tile = null;

                        // A tile is matched to its cell by X as the column and Y as the row. Empty
                        // cells get a button with no Tag, which the click handlers treat as "no
                        // tile here".
                        if (page.Tiles.Any(t => t.X == col && t.Y == row))
                        {
                            tile = page.Tiles.First(t => t.X == col && t.Y == row);
                            button.Text = tile.Name;
                            button.Tag = tile;
                            button.BackColor = System.Drawing.Color.FromArgb(255, tile.BgRed, tile.BgGreen, tile.BgBlue);
                            button.ForeColor = System.Drawing.Color.FromArgb(255, tile.TextRed, tile.TextGreen, tile.TextBlue);
                            if (tile.Icon != null
                                && tile.Icon.Length > 0)
                            {
                                // The icon bytes are decoded into an image that is stretched to
                                // fit the button while keeping its aspect ratio.
                                button.BackgroundImage = Image.FromStream(new MemoryStream(tile.Icon));
                                button.BackgroundImageLayout = ImageLayout.Zoom;
                            }
                        }
                        else
                        {
                            button.Text = string.Empty;
                        }
                        KeyboardLayout.Controls.Add(button, col, row);
                        // Spans are applied after the button is added, widening it over the cells
                        // to its right and below. The occupancy check above then skips those
                        // cells.
                        if (tile != null)
                        {
                            if (tile.Width > 1)
                            {
                                KeyboardLayout.SetColumnSpan(button, tile.Width);
                            }
                            if (tile.Height > 1)
                            {
                                KeyboardLayout.SetRowSpan(button, tile.Height);
                            }
                        }
                    }
                }
            }
        }

        private void ButtonOnClick(Object sender, EventArgs eventArgs)
        {
            var button = (Button)sender;
            // This cast is valid because the handler is only attached to MouseUp, which supplies
            // MouseEventArgs.
            var mouseArgs = (MouseEventArgs)eventArgs;
            if (mouseArgs.Button == MouseButtons.Left)
            {
                // Edit button
                FullTile tile;
                bool newTile;
                // An empty cell builds a 1 x 1 tile at that cell's row and column with an empty
                // macro. That tile is not yet part of the page.
                if (button.Tag == null)
                {
                    var x = KeyboardLayout.GetColumn(button);
                    var y = KeyboardLayout.GetRow(button);
                    tile = new FullTile();
                    tile.Id = Guid.NewGuid();
                    tile.X = x;
                    tile.Y = y;
                    tile.Width = 1;
                    tile.Height = 1;
                    tile.Macro = new List<MacroItem>();
                    newTile = true;
                }
                else
                {
                    tile = (FullTile)button.Tag;
                    newTile = false;
                }
                var app = (FullApp)Application.SelectedItem;
                // An existing tile is passed as the page's own object, and it stays in the page
                // whatever the dialog returns. A new tile is added only when the dialog ends with
                // OK.
                var editTile = new EditTile(tile, app);
                editTile.ShowDialog();
                if (editTile.DialogResult == DialogResult.OK
                    && newTile)
                {
                    ((FullPage)Pages.SelectedItem).Tiles.Add(tile);
                }
                editTile.Dispose();

                // The grid is rebuilt so text, colours, icon and span reflect the tile after
                // editing.
                RefreshGrid();
            }
            else if (mouseArgs.Button == MouseButtons.Right)
            {
                // One context menu is built on first use and shared by all grid buttons.
                // SourceControl tells the Copy, Paste and Delete handlers which button opened it.
                if (_tileRightClick == null)
                {
                    _tileRightClick = new ContextMenu();
                    var menuItem = new MenuItem("Copy", ButtonOnCopy);
                    _tileRightClick.MenuItems.Add(menuItem);
                    menuItem = new MenuItem("Paste", ButtonOnPaste);
                    _tileRightClick.MenuItems.Add(menuItem);
                    menuItem = new MenuItem("Delete", ButtonOnDelete);
                    _tileRightClick.MenuItems.Add(menuItem);
                }
                _tileRightClick.Show(button, mouseArgs.Location);
            }
        }
        /// <summary>
        /// Created lazily by ButtonOnClick and reused across grid rebuilds.
        /// </summary>
        private ContextMenu _tileRightClick;

        private void ButtonOnCopy(object sender, EventArgs e)
        {
            var menuItem = (MenuItem)sender;
            var contextMenu = (ContextMenu)menuItem.Parent;
            var button = (Button)contextMenu.SourceControl;

            // Copying an empty cell does nothing, so the previous clipboard tile is kept.
            if (button.Tag == null)
            {
                return;
            }
            _copiedTile = (FullTile)button.Tag;
        }

        private void ButtonOnPaste(object sender, EventArgs e)
        {
            if (_copiedTile == null)
            {
                return;
            }
            var menuItem = (MenuItem)sender;
            var contextMenu = (ContextMenu)menuItem.Parent;
            var button = (Button)contextMenu.SourceControl;

            FullTile oldTile = null;

            // Pasting onto an occupied cell asks first. "No" leaves both the page and the grid
            // untouched.
            if (button.Tag != null)
            {
                if (MessageBox.Show("Are you sure you want to overwrite this tile?", "Confirm Overwrite", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                oldTile = (FullTile)button.Tag;
            }

            // The copy is moved to the target cell's column and row. Its other values come from
            // Copy.
            var newTile = _copiedTile.Copy();

            var x = KeyboardLayout.GetColumn(button);
            var y = KeyboardLayout.GetRow(button);
            newTile.X = x;
            newTile.Y = y;

            button.Tag = newTile;

            var page = (FullPage)Pages.SelectedItem;

            // The tile being replaced is removed before the new one is added, so the page doesn't
            // end up with two tiles at one cell.
            if (oldTile != null)
            {
                page.Tiles.Remove(oldTile);
            }
            page.Tiles.Add(newTile);

            RefreshGrid();
        }

        private void ButtonOnDelete(object sender, EventArgs e)
        {
            // Confirmation is asked before the empty-cell check, so confirming on an empty cell
            // just returns with no change.
            if (MessageBox.Show("Are you sure you want to delete this tile?", "Confirm Delete", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            var menuItem = (MenuItem)sender;
            var contextMenu = (ContextMenu)menuItem.Parent;
            var button = (Button)contextMenu.SourceControl;


            if (button.Tag == null)
            {
                return;
            }

            var tile = (FullTile)button.Tag;

            var page = (FullPage)Pages.SelectedItem;
            page.Tiles.Remove(tile);

            RefreshGrid();
        }

        /// <summary>
        /// The AddApp dialog works on the device directly. Refreshing afterwards lists any new app
        /// and keeps the current selection.
        /// </summary>
        private void AddApp_Click(object sender, EventArgs e)
        {
            var device = (PairedDevice)Devices.SelectedItem;
            var form = new AddApp(device);
            form.ShowDialog();
            RefreshApplications(device);
        }

        private void BackgroundColour_Click(object sender, EventArgs e)
        {
            var colour = new ColorDialog();
            // The dialog starts at the current colour. Its result isn't checked, so cancelling
            // leaves Color at that starting value and the device keeps its colour.
            colour.Color = BackgroundColour.BackColor;
            colour.ShowDialog();
            BackgroundColour.BackColor = colour.Color;
            var device = (PairedDevice)Devices.SelectedItem;
            device.BgRed = colour.Color.R;
            device.BgGreen = colour.Color.G;
            device.BgBlue = colour.Color.B;
        }

        private void DeleteApp_Click(object sender, EventArgs e)
        {
            var device = (PairedDevice)Devices.SelectedItem;
            var app = (FullApp)Application.SelectedItem;
            // The "Default" app is protected by ProcessName, matching the app RefreshApplications
            // creates when a device has none.
            if (app.ProcessName == "Default")
            {
                MessageBox.Show("Unable to delete Default Application");
                return;
            }

            if (MessageBox.Show("Are you sure you want to remove this app?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                device.Apps.Remove(app);
                RefreshApplications(device);
                // Show another application's pages, not the removed one's
                Application.SelectedIndex = 0;
            }
        }

        private void AddPage_Click(object sender, EventArgs e)
        {
            var form = new AddPag((FullApp)Application.SelectedItem);
            form.ShowDialog();
            RefreshPages();
        }

        private void DeletePage_Click(object sender, EventArgs e)
        {
            var app = (FullApp)Application.SelectedItem;
            var page = (FullPage)Pages.SelectedItem;
            // A single page can't be removed. RefreshPages would only replace it with a new
            // "Default" page.
            if (app.Pages.Count == 1)
            {
                MessageBox.Show("Unable to delete only Page.");
                return;
            }

            if (MessageBox.Show("Are you sure you want to remove this page?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                app.Pages.Remove(page);
                RefreshPages();
            }
        }

        private void MovePageUp_Click(object sender, EventArgs e)
        {
            var app = (FullApp)Application.SelectedItem;
            var page = (FullPage)Pages.SelectedItem;
            // Page order starts at 1, so the first page can't move up. Otherwise it swaps orders
            // with its neighbour. For example, with orders 1, 2, 3, moving page 3 up gives the old
            // page 2 order 3 and this page order 2.
            if (page.PageOrder <= 1)
            {
                return;
            }

            if (app.Pages.Any(p => p.PageOrder == (page.PageOrder - 1)))
            {
                app.Pages.First(p => p.PageOrder == (page.PageOrder - 1)).PageOrder = page.PageOrder;
            }
            page.PageOrder -= 1;

            RefreshPages();
        }

        private void MovePageDown_Click(object sender, EventArgs e)
        {
            var app = (FullApp)Application.SelectedItem;
            var page = (FullPage)Pages.SelectedItem;
            // This assumes orders run 1 to Count, so the page with the highest order can't move
            // down. Otherwise it swaps with the page whose order is one higher.
            if (page.PageOrder >= app.Pages.Count)
            {
                return;
            }

            if (app.Pages.Any(p => p.PageOrder == (page.PageOrder + 1)))
            {
                app.Pages.First(p => p.PageOrder == (page.PageOrder + 1)).PageOrder = page.PageOrder;
            }
            page.PageOrder += 1;

            RefreshPages();
        }

        private void RenamePage_Click(object sender, EventArgs e)
        {
            // The AddPag dialog gets the selected page itself, so the rename lands on that page.
            // RefreshPages then redisplays the list.
            var form = new AddPag((FullPage)Pages.SelectedItem);
            form.ShowDialog();
            RefreshPages();
        }

        private void CopyPage_Click(object sender, EventArgs e)
        {
            _copiedPage = (FullPage)Pages.SelectedItem;
            // Paste starts disabled in the designer and becomes usable only after something has
            // been copied.
            PastePage.Enabled = true;
        }

        private void PastePage_Click(object sender, EventArgs e)
        {
            if (_copiedPage != null)
            {
                var app = (FullApp)Application.SelectedItem;
                string name = null;
                // A page with the same name in the target app causes the pasted page to be named
                // "Copy Of" plus the original name. Otherwise null is passed as the name.
                if (app.Pages.Any(p => p.PageName == _copiedPage.PageName))
                {
                    name = "Copy Of " + _copiedPage.PageName;
                }
                // Order Count + 1 puts the pasted page last. With 3 pages, the copy gets order 4.
                app.Pages.Add(_copiedPage.Copy(app.Pages.Count + 1, name));
                RefreshPages();
            }
        }

        private void RemoveDevice_Click(object sender, EventArgs e)
        {
            var device = (PairedDevice)Devices.SelectedItem;
            if (MessageBox.Show("Are you sure you want to remove this device?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Program.SysTray.Devices.Remove(device);
                RefreshDevices();
                // The removed device's grid, applications and pages go with it: show the next device, or none
                KeyboardLayout.Controls.Clear();
                // The lists are cleared and fields disabled directly, because RefreshDevices alone
                // leaves the removed device's apps and pages on screen.
                Application.Items.Clear();
                Pages.Items.Clear();
                GridHeight.Enabled = false;
                GridWidth.Enabled = false;
                Orientation.Enabled = false;
                // Selecting index 0 raises Devices_SelectedIndexChanged, which re-enables the
                // fields and reloads apps and pages for the next device. With no devices left,
                // everything stays cleared.
                if (Devices.Items.Count > 0)
                {
                    Devices.SelectedIndex = 0;
                }
            }
        }
    }
}
