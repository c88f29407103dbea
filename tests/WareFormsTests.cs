/*
 * Checks each WareForms control by setting it up directly and asserting on its visible state. The
 * two timed message box tests pump window messages through Pump.Until, because their timers only
 * tick while messages are handled.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WareForms;
using Xunit;

namespace Tests
{
    public class WareFormsTests
    {
        /// <summary>
        /// Text and Name are both set to the given string.
        /// </summary>
        static ToolStripItem Item(string name)
        {
            return new ToolStripMenuItem(name) { Name = name };
        }

        [Fact]
        public void FindReturnsTheFirstItemOfThatName()
        {
            MenuStrip menu = new MenuStrip();
            menu.Items.AddRange(new[] { Item("File"), Item("Edit"), Item("Edit") });
            ContextMenuStrip context = new ContextMenuStrip();
            context.Items.AddRange(new[] { Item("Copy"), Item("Paste") });
            WareForm form = new WareForm();
            // "Edit" sits at index 1 and at index 2; the first match, 1, is returned.
            Assert.Equal(1, form.FindToolStripMenuItem("Edit", menu));
            Assert.Equal(1, form.FindContextMenu("Paste", context));

            // A name that is not found and a null strip both give 0, which is also the index of a
            // first item.
            Assert.Equal(0, form.FindToolStripMenuItem("Help", menu));
            Assert.Equal(0, form.FindContextMenu("Cut", context));
            Assert.Equal(0, form.FindToolStripMenuItem("Edit", null));
            Assert.Equal(0, form.FindContextMenu("Paste", null));
        }

        /// <summary>
        /// Builds a two-row table (Ann, Bob) and reads it into the box. With withDataSource false,
        /// Table and CellName are still set but DataSource stays null.
        /// </summary>
        static WareDataTextBox NamesBox(bool withDataSource)
        {
            DataSet data = new DataSet();
            DataTable table = data.Tables.Add("People");
            table.Columns.Add("Id");
            table.Columns.Add("Name");
            table.Rows.Add("1", "Ann");
            table.Rows.Add("2", "Bob");
            WareDataTextBox box = new WareDataTextBox();
            box.DataSource = withDataSource ? data : null;
            box.Table = table;
            box.CellName = "Name";
            box.ReadAllRecords();
            return box;
        }

        [Fact]
        public void DataTextBoxStepsThroughOneColumn()
        {
            WareDataTextBox box = NamesBox(true);
            // The first NextRecord shows row 0, so the position starts before the first row.
            box.NextRecord();
            Assert.Equal("Ann", box.Text);
            box.NextRecord();
            Assert.Equal("Bob", box.Text);
            box.PrevRecord();
            Assert.Equal("Ann", box.Text);
            // PrevRecord on the first row stays there rather than wrapping to the last.
            box.PrevRecord();
            Assert.Equal("Ann", box.Text);
        }

        [Fact]
        public void DataTextBoxDoesNothingBeforeItsPropertiesAreSet()
        {
            // With no Table, CellName or DataSource, ReadAllRecords and NextRecord must not throw,
            // and Text stays empty.
            WareDataTextBox empty = new WareDataTextBox();
            empty.ReadAllRecords();
            empty.NextRecord();
            Assert.Equal("", empty.Text);

            // Without a DataSource nothing is shown, even though Table holds rows.
            WareDataTextBox noSource = NamesBox(false);
            noSource.NextRecord();
            Assert.Equal("", noSource.Text);
        }

        [Fact]
        public void AddaNewCollumnAddsANamedTextColumn()
        {
            WareDatagrid grid = new WareDatagrid();
            // One call adds one column whose name is also its header, with text box cells.
            grid.AddaNewCollumn("Name");
            DataGridViewColumn column = Assert.Single(grid.Columns.Cast<DataGridViewColumn>());
            Assert.Equal("Name", column.Name);
            Assert.Equal("Name", column.HeaderText);
            Assert.IsType<DataGridViewTextBoxCell>(column.CellTemplate);
        }

        [Fact]
        public void GetLinesSplitsOnNewLines()
        {
            WareRichTextBox box = new WareRichTextBox();
            box.Text = "a\nb\n";
            // The trailing newline yields a final empty string, so three parts come back.
            Assert.Equal(new[] { "a", "b", "" }, box.GetLines());
        }

        [Fact]
        public void FileListBoxListsTheFilesEndingInFileExtension()
        {
            string folder = Pump.NewFolder();
            // b.TXT differs from .txt only in case; c.doc has another extension.
            foreach (string name in new[] { "a.txt", "b.TXT", "c.doc" })
                File.WriteAllText(Path.Combine(folder, name), "");

            WareFileListBox all = new WareFileListBox(folder);
            all.GetFiles();
            // With no FileExtension set, every file is listed.
            Assert.Equal(3, all.Items.Count);

            WareFileListBox texts = new WareFileListBox(folder);
            texts.FileExtension = ".txt";
            texts.GetFiles();
            // Only a.txt matches, so the comparison is case-sensitive. Files holds full paths.
            Assert.Equal(new[] { Path.Combine(folder, "a.txt") }, texts.Files);

            WareFileListBox none = new WareFileListBox(folder);
            none.FileExtension = ".xls";
            none.GetFiles();
            Assert.Empty(none.Items);
        }

        [Fact]
        public void MessageBoxClosesItselfOnItsTimer()
        {
            // Arguments are the timeout in milliseconds, then title, message and button text.
            timeLimitedMessageBox box = new timeLimitedMessageBox(200, "Title", "Saved", "Go");
            Assert.Equal("Title", box.Text);
            Assert.Equal("Saved", box.Controls.OfType<Label>().Single().Text);
            Assert.Equal("Go", box.Controls.OfType<Button>().Single().Text);
            box.Show();
            // Messages are pumped for up to 3 s so the 200 ms timer can tick and the box can
            // dispose itself.
            Assert.True(Pump.Until(() => box.IsDisposed, 3000));
            // Reads the private tmrTimer field by reflection to check that it was stopped on
            // close.
            Assert.False(((Timer)typeof(timeLimitedMessageBox).GetField("tmrTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)).Enabled);
        }

        [Fact]
        public void MessageBoxWithABadArgumentWaitsForItsButton()
        {
            // A timeout of 0 ms is handled as a bad argument.
            timeLimitedMessageBox box = new timeLimitedMessageBox(0, "Title", "Saved", "Go");
            box.Show();
            // The box stays open for the whole 500 ms, and its title is replaced with the class
            // name instead of "Title".
            Assert.False(Pump.Until(() => box.IsDisposed, 500));
            Assert.Equal("timeLimitedMessageBox", box.Text);
            // Only the button closes it in this case.
            box.Controls.OfType<Button>().Single().PerformClick();
            Assert.True(Pump.Until(() => box.IsDisposed, 1000));
        }

        [Fact]
        public void TimerCountsStartsAndStopResetsTheCount()
        {
            // The trace here: Start() makes the count 1, and Start(bar) makes it 2 and moves the
            // bar from 0 to 1000. Stop resets the count to 0 but leaves the bar at 1000. The next
            // Start(bar) moves it on to 1500.
            WareTimer timer = new WareTimer();
            ToolStripProgressBar bar = new ToolStripProgressBar();
            bar.Maximum = 10000;
            timer.Start();
            timer.Start(bar);
            Assert.Equal(2, timer.CurrentValue);
            Assert.Equal(1000, bar.Value);
            Assert.True(timer.Enabled);

            timer.Stop();
            Assert.Equal(0, timer.CurrentValue);
            Assert.False(timer.Enabled);
            timer.Start(bar);
            Assert.Equal(1500, bar.Value);
            timer.Stop();
        }

        [Fact]
        public void DefaultTextAlsoSetsTextOnlyOnTheStatusLabel()
        {
            // On the status label, setting DefaultText also sets Text; on WareLabel, Text stays
            // empty.
            WareToolStripStatusLabel status = new WareToolStripStatusLabel();
            status.DefaultText = "Ready";
            Assert.Equal("Ready", status.Text);

            WareLabel label = new WareLabel();
            label.DefaultText = "Ready";
            Assert.Equal("", label.Text);
        }

        [Fact]
        public void VersionsAreTheLibrarys()
        {
            // All three version methods report the WareForms assembly version.
            string version = typeof(WareForm).Assembly.GetName().Version.ToString();
            Assert.Equal(version, new WareForm().GetWareFormsVersion());
            Assert.Equal(version, new WareToolStripItem().GetWareFormsVersion());
            // The box is built with 0 and nulls only to reach its version method; it is never
            // shown.
            Assert.Equal(version, new timeLimitedMessageBox(0, null, null, null).GetTimilimitedMessaboxVersion());
        }
    }
}
