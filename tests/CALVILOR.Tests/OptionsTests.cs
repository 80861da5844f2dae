/*
 * Drives the Options window of a tray started on one paired phone and checks the model objects its
 * changes reach. It calls the window's private handlers and reads its private controls by name
 * through the shared Get and Call helpers. Dialogs the window opens are handled ahead of time, so
 * each is set up before the click that opens it. Answer sets the reply for coming message boxes
 * and returns what it collects, which the tests count. OnForm fills a named form when it opens.
 * Field, App and Page look things up on each use, so they always reflect the latest state.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRADEVAN;
using WindowsInput.Native;
using Xunit;
using static CALVILOR.Tests.Helpers;

namespace CALVILOR.Tests
{
    /// <summary>
    /// The Options window and its dialogs, driven through their controls.
    /// </summary>
    public class OptionsTests : TrayTests
    {
        Options _options;
        PairedDevice _device;

        public OptionsTests()
        {
            // Start writes settings holding only this phone before the tray reads them, so Devices
            // holds exactly that one device.
            Start(Phone());
            _device = Tray.Devices.Single();
            _options = new Options();
            _options.Show();
        }

        T Field<T>(string name)
        {
            return Get<T>(_options, name);
        }

        /// <summary>
        /// Looked up on each use, so it follows changes to the app list.
        /// </summary>
        FullApp App => _device.Apps.Single(a => a.ProcessName == "Default");

        FullPage Page(string name)
        {
            return App.Pages.Single(p => p.PageName == name);
        }

        /// <summary>
        /// Calls the grid's click handler directly with the control at (col, row), as if that cell
        /// were clicked with the given button at point (5, 5).
        /// </summary>
        void Click(int col, int row, MouseButtons button = MouseButtons.Left)
        {
            var cell = Field<TableLayoutPanel>("KeyboardLayout").GetControlFromPosition(col, row);
            Call(_options, "ButtonOnClick", cell, new MouseEventArgs(button, 1, 5, 5, 0));
        }

        /// <summary>
        /// Right-clicks the cell, closes the menu that opens there and clicks its item.
        /// </summary>
        void Menu(int col, int row, string item)
        {
            // The right-click handler is expected not to return while its menu is up. A pool
            // thread therefore calls the menu's Hide every 100 ms until Click comes back and sets
            // shown. The item is then clicked directly on the same menu object.
            var shown = false;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                while (!shown)
                {
                    Thread.Sleep(100);
                    var open = Get<ContextMenu>(_options, "_tileRightClick");
                    if (open != null)
                    {
                        Call(open, "Hide");
                    }
                }
            });
            Click(col, row, MouseButtons.Right);
            shown = true;
            Get<ContextMenu>(_options, "_tileRightClick").MenuItems.Cast<MenuItem>().Single(m => m.Text == item).PerformClick();
        }

        static void Fill(Form form, string box, string text)
        {
            Get<TextBox>(form, box).Text = text;
        }

        [Fact]
        public void DeviceSettings()
        {
            // Both 65535 and 0 must be refused with one message box each, leaving the port at the
            // test's own value.
            var refused = Answer(DialogResult.OK, 2);
            Field<TextBox>("ListenPort").Text = "65535";
            Call(_options, "ListenPort_Leave");
            Field<TextBox>("ListenPort").Text = "0";
            Call(_options, "ListenPort_Leave");
            Assert.Equal(2, refused.Count);
            Assert.Equal(Port, Tray.AppOptions.Single(o => o.Name == "ListenPort").Value);
            // A port inside the range is accepted and stored in the app options.
            Field<TextBox>("ListenPort").Text = "5000";
            Call(_options, "ListenPort_Leave");
            Assert.Equal(5000, Tray.AppOptions.Single(o => o.Name == "ListenPort").Value);

            refused = Answer(DialogResult.OK);
            // A non-number is refused with one message box.
            Field<TextBox>("GridHeight").Text = "six";
            Call(_options, "GridHeight_Leave");
            Assert.Single(refused);
            Field<TextBox>("GridHeight").Text = "6";
            Call(_options, "GridHeight_Leave");
            Field<TextBox>("GridWidth").Text = "2";
            Call(_options, "GridWidth_Leave");
            Assert.Equal(new[] { 6, 2 }, new[] { _device.GridHeight, _device.GridWidth });
            // Tile size is the screen divided by the grid: 1080 / 2 columns = 540 and 1920 / 6
            // rows = 320.
            Assert.Equal("540 x 320", Field<Label>("TileSize").Text);

            Field<ComboBox>("Orientation").SelectedItem = "Landscape";
            Assert.False(_device.Portrait);

            // Yes confirms the removal.
            Answer(DialogResult.Yes);
            Field<Button>("RemoveDevice").PerformClick();
            Assert.Empty(Tray.Devices);
            // Its grid and settings go with it
            Assert.Empty(Field<TableLayoutPanel>("KeyboardLayout").Controls);
            Assert.False(Field<TextBox>("GridHeight").Enabled);
        }

        [Fact]
        public void AddAndDeleteApplications()
        {
            // Registered before the click, so the AddApp form is filled and submitted as soon as
            // it opens.
            OnForm("AddApp", f =>
            {
                Fill(f, "ProcessName", "notepad");
                Fill(f, "ProcessTitle", "Notes");
                Get<Button>(f, "Add").PerformClick();
            });
            Field<Button>("AddApp").PerformClick();
            var apps = Field<ComboBox>("Application");
            Assert.Equal(new[] { "Default", "notepad" }, apps.Items.Cast<FullApp>().Select(a => a.ProcessName));
            // Adding an app keeps the Default app selected.
            Assert.Same(App, apps.SelectedItem);
            Assert.Equal("Notes", _device.Apps.Last().ProcessTitle);

            // The Default app cannot be deleted: one message box appears and both apps stay.
            apps.SelectedIndex = 0;
            var refused = Answer(DialogResult.OK);
            Field<Button>("DeleteApp").PerformClick();
            Assert.Single(refused);
            Assert.Equal(2, _device.Apps.Count);

            // The added app is deleted on Yes, and the selection and page list fall back to
            // Default.
            apps.SelectedIndex = 1;
            Answer(DialogResult.Yes);
            Field<Button>("DeleteApp").PerformClick();
            Assert.Same(App, _device.Apps.Single());
            Assert.Same(App, apps.SelectedItem);
            Assert.Equal(App.Pages, Field<ComboBox>("Pages").Items.Cast<FullPage>());
        }

        [Fact]
        public void Pages()
        {
            var pages = Field<ComboBox>("Pages");
            OnForm("AddPag", f =>
            {
                Fill(f, "PageName", "Extra");
                Get<Button>(f, "Save").PerformClick();
            });
            Field<Button>("AddPage").PerformClick();
            // A new page goes after the existing two, so its order is 3.
            Assert.Equal(3, Page("Extra").PageOrder);

            pages.SelectedItem = Page("Extra");
            // Renaming opens the same AddPag form filled with the current name, and the page keeps
            // its order.
            OnForm("AddPag", f =>
            {
                Assert.Equal("Extra", Get<TextBox>(f, "PageName").Text);
                Fill(f, "PageName", "Third");
                Get<Button>(f, "Save").PerformClick();
            });
            Field<Button>("RenamePage").PerformClick();
            Assert.Equal(3, Page("Third").PageOrder);

            // Moving Third up swaps its order with Second.
            Field<Button>("MovePageUp").PerformClick();
            Assert.Equal(new[] { "1: Main", "2: Third", "3: Second" }, pages.Items.Cast<object>().Select(p => p.ToString()));
            // Main is already first, so up leaves it in place, and down then swaps it with Third.
            // Second is last, so down leaves it at 3.
            pages.SelectedItem = Page("Main");
            Field<Button>("MovePageUp").PerformClick();
            Field<Button>("MovePageDown").PerformClick();
            Assert.Equal(new[] { "1: Third", "2: Main", "3: Second" }, pages.Items.Cast<object>().Select(p => p.ToString()));
            pages.SelectedItem = Page("Second");
            Field<Button>("MovePageDown").PerformClick();
            Assert.Equal(3, Page("Second").PageOrder);

            pages.SelectedItem = Page("Main");
            // Pasting names the copy after the original and places it at the end with order 4. Its
            // tile gets an Id of its own.
            Field<Button>("CopyPage").PerformClick();
            Field<Button>("PastePage").PerformClick();
            var copy = Page("Copy Of Main");
            Assert.Equal(4, copy.PageOrder);
            Assert.Equal("Go", copy.Tiles.Single().Name);
            Assert.NotEqual(Page("Main").Tiles.Single().Id, copy.Tiles.Single().Id);

            // Three Yes answers, one per deletion.
            Answer(DialogResult.Yes, 3);
            foreach (var name in new[] { "Copy Of Main", "Second", "Third" })
            {
                pages.SelectedItem = Page(name);
                Field<Button>("DeletePage").PerformClick();
            }
            // The last page cannot be deleted.
            var refused = Answer(DialogResult.OK);
            Field<Button>("DeletePage").PerformClick();
            Assert.Single(refused);
            Assert.Equal("Main", App.Pages.Single().PageName);
        }

        [Fact]
        public void Tiles()
        {
            var tiles = Page("Main").Tiles;
            // Clicking an empty cell opens EditTile for a new tile there.
            OnForm("EditTile", f =>
            {
                Fill(f, "TileName", "New");
                Get<Panel>(f, "BackgroundColour").BackColor = System.Drawing.Color.FromArgb(1, 2, 3);
                Get<NumericUpDown>(f, "TileHeight").Value = 2;
                Get<Button>(f, "Save").PerformClick();
            });
            Click(0, 1);
            var added = tiles.Single(t => t.Name == "New");
            // The new tile takes the clicked cell (0, 1), a width of 1, the height set in the form
            // and the blue part of the chosen colour.
            Assert.Equal(new[] { 0, 1, 1, 2, 3 }, new[] { added.X, added.Y, added.Width, added.Height, added.BgBlue });

            // Clicking the tile's cell again opens it for editing, and Cancel leaves it unchanged.
            OnForm("EditTile", f =>
            {
                Fill(f, "TileName", "Changed");
                Get<Button>(f, "Cancel").PerformClick();
            });
            Click(0, 1);
            Assert.Equal("New", added.Name);

            // Go sits at (1, 0). Pasting into the empty cell (3, 2) makes a copy there with a new
            // Id.
            Menu(1, 0, "Copy");
            Menu(3, 2, "Paste");
            var pasted = tiles.Single(t => t.X == 3);
            Assert.Equal(new object[] { "Go", 2 }, new object[] { pasted.Name, pasted.Y });
            Assert.NotEqual(tiles.Single(t => t.X == 1).Id, pasted.Id);

            // Pasting onto the occupied cell (0, 1) asks once and, on Yes, replaces the tile
            // there.
            var asked = Answer(DialogResult.Yes);
            Menu(0, 1, "Paste");
            Assert.Single(asked);
            Assert.DoesNotContain(added, tiles);
            Assert.Equal("Go", tiles.Single(t => t.X == 0).Name);

            // No keeps the tile, so Go, its copy at (0, 1) and the one at (3, 2) make three.
            Answer(DialogResult.No);
            Menu(3, 2, "Delete");
            Assert.Equal(3, tiles.Count);
            Answer(DialogResult.Yes);
            Menu(3, 2, "Delete");
            Assert.DoesNotContain(pasted, tiles);
        }

        [Fact]
        public void EditTileAddsAndRemovesActions()
        {
            var tile = Page("Main").Tiles.Single();
            var dialog = new BRADEVAN.Forms.EditTile(tile, App);
            dialog.Show();
            // Handles two openings of AddAction, each adding a TypeString action.
            OnForm("AddAction", f =>
            {
                Get<ComboBox>(f, "ActionType").SelectedItem = "TypeString";
                Fill(f, "String", "one");
                Get<Button>(f, "Add").PerformClick();
            }, 2);
            Get<Button>(dialog, "AddMacro").PerformClick();
            Get<Button>(dialog, "AddMacro").PerformClick();
            var actions = Get<ListBox>(dialog, "Actions");
            actions.SelectedIndex = 0;
            // Removing one of the two actions leaves the tile's own Macro untouched. The tile's
            // Macro is written only on Save, with the one action left.
            Get<Button>(dialog, "RemoveMacro").PerformClick();
            Assert.Empty(tile.Macro);

            Get<Button>(dialog, "Save").PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("one", tile.Macro.Single().TypeString);
        }

        /// <summary>
        /// Opens an AddAction dialog, picks the type, lets fill set the fields and presses Add. The
        /// caller checks the result.
        /// </summary>
        AddAction Action(string type, Action<Form> fill)
        {
            var dialog = new AddAction(App);
            dialog.Show();
            Get<ComboBox>(dialog, "ActionType").SelectedItem = type;
            fill(dialog);
            Get<Button>(dialog, "Add").PerformClick();
            return dialog;
        }

        /// <summary>
        /// Picks the entry whose text matches name, because the items are not strings.
        /// </summary>
        static void Key(Form form, string box, string name)
        {
            var combo = Get<ComboBox>(form, box);
            combo.SelectedItem = combo.Items.Cast<object>().First(k => k.ToString() == name);
        }

        /// <summary>
        /// Asserts that the dialog accepted the input and produced an item of the chosen type.
        /// </summary>
        MacroItem Built(string type, Action<Form> fill)
        {
            var dialog = Action(type, fill);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(type, dialog.Output.Type.ToString());
            return dialog.Output;
        }

        [Fact]
        public void EachActionTypeBuildsItsItem()
        {
            foreach (var type in new[] { "KeyPress", "KeyDown", "KeyUp" })
            {
                Assert.Equal(VirtualKeyCode.VK_A, Built(type, f => Key(f, "Key", "VK_A")).KeyCode);
            }
            Assert.Equal("hello", Built("TypeString", f => Fill(f, "String", "hello")).TypeString);
            var stroke = Built("ModifiedKeyStroke", f =>
            {
                Key(f, "Key", "DELETE");
                Key(f, "Modifier", "Ctrl+Alt");
            });
            // Ctrl+Alt maps to CONTROL and LMENU, in that order.
            Assert.Equal(new[] { VirtualKeyCode.CONTROL, VirtualKeyCode.LMENU }, stroke.ModKeyCodes.ToArray());
            foreach (var type in new[] { "MouseClick", "MouseDoubleClick", "MouseRightClick" })
            {
                var click = Built(type, f =>
                {
                    Fill(f, "ScreenX", "10");
                    Fill(f, "ScreenY", "20");
                    Get<CheckBox>(f, "MainDesktop").Checked = true;
                });
                Assert.Equal(new object[] { 10, 20, true }, new object[] { click.MouseX, click.MouseY, click.MainDesktop });
            }
            // An existing file is used, because RunCommand refuses a path that does not exist.
            var file = typeof(Program).Assembly.Location;
            var run = Built("RunCommand", f =>
            {
                Fill(f, "ProcessPath", file);
                Fill(f, "Arguments", "-x");
            });
            Assert.Equal(new[] { file, "-x" }, new[] { run.FilePath, run.Arguments });
            // The text is read as milliseconds.
            Assert.Equal(TimeSpan.FromMilliseconds(250), Built("Sleep", f => Fill(f, "SleepTime", "250")).SleepTime);
            Assert.Same(Page("Second"), Built("GoToPage", f => Get<ComboBox>(f, "Page").SelectedItem = Page("Second")).Page);
        }

        [Fact]
        public void AddActionRefusesWhatIsMissing()
        {
            // Each case leaves out or garbles one entry: no type, a key type with no key, empty
            // text, a stroke with no modifier, a non-number X, X without Y, a missing file, a
            // non-number sleep, no page, and Plugin with nothing set.
            var cases = new Action<Form>[]
            {
                f => Get<ComboBox>(f, "ActionType").SelectedItem = null,
                f => Get<ComboBox>(f, "ActionType").SelectedItem = "KeyPress",
                f => Get<ComboBox>(f, "ActionType").SelectedItem = "TypeString",
                f => { Get<ComboBox>(f, "ActionType").SelectedItem = "ModifiedKeyStroke"; Key(f, "Key", "VK_A"); },
                f => { Get<ComboBox>(f, "ActionType").SelectedItem = "MouseClick"; Fill(f, "ScreenX", "ten"); },
                f => { Get<ComboBox>(f, "ActionType").SelectedItem = "MouseClick"; Fill(f, "ScreenX", "1"); },
                f => { Get<ComboBox>(f, "ActionType").SelectedItem = "RunCommand"; Fill(f, "ProcessPath", Path.Combine(Folder, "none")); },
                f => { Get<ComboBox>(f, "ActionType").SelectedItem = "Sleep"; Fill(f, "SleepTime", "soon"); },
                f => Get<ComboBox>(f, "ActionType").SelectedItem = "GoToPage",
                f => Get<ComboBox>(f, "ActionType").SelectedItem = "Plugin"
            };
            // One message box is expected per case, and the dialog must not close with OK.
            var refused = Answer(DialogResult.OK, cases.Length);
            foreach (var fill in cases)
            {
                var dialog = new AddAction(App);
                dialog.Show();
                fill(dialog);
                Get<Button>(dialog, "Add").PerformClick();
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                dialog.Close();
            }
            Assert.Equal(cases.Length, refused.Count);
        }

        [Fact]
        public void PageCopy()
        {
            var main = Page("Main");
            // An item is added to the original's macro so the test can check that the copy gets
            // its own list.
            main.Tiles[0].Macro.Add(new MacroItem { Type = MacroType.Sleep });

            var copy = main.Copy(7, "Copied");

            Assert.Equal(new object[] { 7, "Copied" }, new object[] { copy.PageOrder, copy.PageName });
            Assert.NotEqual(main.Id, copy.Id);
            var tile = copy.Tiles.Single();
            Assert.NotEqual(main.Tiles[0].Id, tile.Id);
            Assert.Equal(new object[] { "Go", 1, 0, 2 }, new object[] { tile.Name, tile.X, tile.Y, tile.Width });
            // Clearing the copy's macro leaves the original's one item, so the two pages do not
            // share the macro list.
            tile.Macro.Clear();
            Assert.Single(main.Tiles[0].Macro);
            // Without a name, the copy keeps the original's name.
            Assert.Equal("Main", main.Copy(2).PageName);
        }
    }
}
