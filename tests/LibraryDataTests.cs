/*
 * Exercises the library's general parts without the sensor: definition files read through schema
 * checks, the parameter grid built from them, Intel HEX reading by absolute address, and small
 * helpers. Definitions are written as Shift_JIS to temporary files. Grid and control tests run
 * inside Run with a shown form, so the controls are created before they are used.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Velrimex;
using Velrimex.Configuration.Xml;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The library's definition files, parameter grid, Intel HEX reading and helpers.</summary>
    public class LibraryDataTests
    {

        /// <summary>
        /// The parameters appear out of Id order, and reading is expected to return them sorted;
        /// parameter 30 is hidden, read-only and not configurable, and its Text has no default.
        /// </summary>
        const string Definition = @"<?xml version=""1.0"" encoding=""shift_jis""?>
<DeviceInfo Id=""DEV"" Version=""1.0"">
  <DeviceParameter Id=""20"" Visible=""true"" ReadOnly=""false"" Configurable=""true"">
    <Name>モード</Name><Command>mode</Command>
    <List Default=""1""><Item>A</Item><Item>B</Item></List>
  </DeviceParameter>
  <DeviceParameter Id=""10"" Visible=""true"" ReadOnly=""false"" Configurable=""true"">
    <Name>距離</Name><Command>distance</Command>
    <Text Default=""50"" Type=""integer"" />
  </DeviceParameter>
  <DeviceParameter Id=""30"" Visible=""false"" ReadOnly=""true"" Configurable=""false"">
    <Name>版</Name><Command>version</Command>
    <Text Type=""string"" />
  </DeviceParameter>
</DeviceInfo>";

        static string WriteSjis(string text)
        {
            var file = Temp(".xml");
            System.IO.File.WriteAllText(file, text, Velrimex.Text.Encoding.Shift_JIS);
            return file;
        }

        [Fact]
        public void DeviceDefinitionsAreSchemaCheckedAndRoundTrip()
        {
            var info = DeviceInfo.ReadFromFile(WriteSjis(Definition));
            Assert.Equal(new[] { 10, 20, 30 }, info.DeviceParameters.Select(p => p.Id));
            Assert.Equal("距離", info.Find(10).Name);
            Assert.True(info.IsReadOnly(30));
            Assert.False(info.IsConfigurable(30));

            // Writing the definition and reading it again keeps each parameter's name, command and
            // type.
            var copy = Temp(".xml");
            info.Write(copy);
            var again = DeviceInfo.ReadFromFile(copy);
            Assert.Equal(info.DeviceParameters.Select(p => p.Name + p.Command + p.ParameterType), again.DeviceParameters.Select(p => p.Name + p.Command + p.ParameterType));

            // Dropping the Visible attribute from one parameter must make reading fail with
            // InvalidOperationException.
            Assert.ThrowsAny<InvalidOperationException>(() => DeviceInfo.Read(Definition.Replace(@" Visible=""true"" ReadOnly=""false"" Configurable=""true"">
    <Name>距離", @" ReadOnly=""false"" Configurable=""true"">
    <Name>距離")));
            // A Text without Type is refused as well: the grid reads its Type on every edit.
            var refused = Assert.ThrowsAny<InvalidOperationException>(() => DeviceInfo.Read(Definition.Replace(@"<Text Type=""string"" />", "<Text />")));
            Assert.Contains("Type", refused.InnerException.Message);

            // FindMismatchID returns an Id that the definition lacks (99 here), returns -1 once
            // every Id is known, and throws ArgumentException when the device Id differs from DEV.
            var values = new DeviceInfoValue("DEV", "1.0", new[] { new DeviceParameterValue(10, "60"), new DeviceParameterValue(99, "x") }.ToList());
            Assert.Equal(99, info.FindMismatchID(values));
            values.DeviceParameterValues.RemoveAt(1);
            Assert.Equal(-1, info.FindMismatchID(values));
            Assert.Throws<ArgumentException>(() => info.FindMismatchID(new DeviceInfoValue("OTHER", "1.0", values.DeviceParameterValues)));
        }

        [Fact]
        public void ParameterGridEditsValidatesAndKeepsValues()
        {
            Run(ui =>
            {
                var form = new Form();
                var grid = new Velrimex.Configuration.DataGridView { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                form.Show();
                // A List cell shows the item at its default index (1 gives B); the hidden
                // parameter keeps a row in ReadOnlyRows, whose first cell holds the Id.
                grid.Initialize(DeviceInfo.Read(Definition), true);
                Pump();
                Assert.Equal("50", grid.InputCellOf(10).Value);
                Assert.Equal("B", grid.InputCellOf(20).Value);
                Assert.True(grid.InputCellOf(30).ReadOnly);
                Assert.False(grid.ReadOnlyRows.Single(r => (int)r.Cells[0].Value == 30).Visible);

                // A click on a List cell starts its edit (the F4 it sends) and leaves its value;
                // choosing another item sets it.
                var body = grid.Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                body.CurrentCell = grid.InputCellOf(20);
                body.BeginEdit(true);
                Pump();
                Assert.Equal("B", grid.InputCellOf(20).Value);
                ((ComboBox)body.EditingControl).SelectedIndex = 0;
                body.EndEdit();
                Assert.Equal("A", grid.InputCellOf(20).Value);

                // An integer parameter refuses other text.
                var row = grid.InputCellOf(10).RowIndex;
                // The event args constructor is not public, so reflection builds one for column 2
                // of the distance row with the text abc, which then goes to the grid's
                // CellValidating handler through Call.
                var validating = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs),
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new object[] { 2, row, "abc" }, null);
                Call(grid, "CellValidating", body, validating);
                Assert.True(validating.Cancel);
                Assert.Single(ui.Messages);

                grid.InputCellOf(10).Value = "80";
                grid.InputCellOf(20).Value = "A";
                // The saved XML holds each value in a Value element, and a second grid built from
                // the same definition reads the file back.
                string saved = grid.WriteToString();
                var file = Temp(".xml");
                grid.Write(file);

                var other = new Velrimex.Configuration.DataGridView();
                form.Controls.Add(other);
                other.Initialize(DeviceInfo.Read(Definition), true);
                other.Read(file);
                Assert.Equal(new object[] { "80", "A" }, new[] { other.InputCellOf(10).Value, other.InputCellOf(20).Value });
                Assert.Contains("<Value>80</Value>", saved);
                // Renaming the Version element makes the text fail to read.
                Assert.ThrowsAny<InvalidOperationException>(() => other.ReadFromString(saved.Replace("<Version>", "<Versio>").Replace("</Version>", "</Versio>")));
            });
        }

        [Fact]
        public void IntelHexIsReadByAddress()
        {
            // Record types: 04 sets the upper address to 0x0800, 00 puts 1, 2, 3, 4 at offset
            // 0x10, 05 gives the start address 0x08000131, and 01 ends the file. Reading 8 bytes
            // from 0x0800000E returns two unfilled bytes, the data and two more unfilled bytes,
            // with 0xFF for each unfilled address; the data ends at 0x08000013.
            var file = Temp(".hex");
            System.IO.File.WriteAllLines(file, new[] { ":020000040800F2", ":0400100001020304E2", ":0400000508000131BD", ":00000001FF" });
            var reader = new HexFileStreamReader(file);
            Assert.Equal(file, reader.Path);
            Assert.Equal(new byte[] { 0xFF, 0xFF, 1, 2, 3, 4, 0xFF, 0xFF }, reader.ReadByte(0x0800000E, 8));
            Assert.Equal(3, reader.ReadByte(0x08000012));
            Assert.Equal(0xFF, reader.ReadByte(0x08000020));
            Assert.Equal(0x08000131u, reader.StartDataAddress);
            Assert.Equal(0x08000013u, reader.EndDataAddress);

            // This is the same data record with its checksum one too high (E3 instead of E2), and
            // it is refused.
            System.IO.File.WriteAllLines(file, new[] { ":0400100001020304E3" });
            Assert.Throws<ArgumentException>(() => new HexFileStreamSource(file));
        }

        [Fact]
        public void Helpers()
        {
            // The pattern 1, 1, 2 occurs only at the start, so its last index is 0.
            Assert.Equal(0, Velrimex.Helper.Array.LastIndexOf(new byte[] { 1, 1, 2, 5 }, new byte[] { 1, 1, 2 }));
            Assert.Equal(2, Velrimex.Helper.String.CountChar("a,b,c", ','));
            Assert.True(Velrimex.Helper.String.IsHexaDecimal("0A1F"));
            Assert.False(Velrimex.Helper.String.IsHexaDecimal("0G"));
            // Floor cuts 1.239 to 1.23, and 10 rounds to multiples of 4 as 12 up and 8 down.
            Assert.Equal(1.23, Velrimex.Helper.Math.Floor(1.239, 2), 6);
            Assert.Equal(new uint[] { 12, 8 }, new[] { Velrimex.Helper.Math.RoundUp(10, 4), Velrimex.Helper.Math.RoundDown(10u, 4u) });
            // Less compares digit runs by value, so a2 sorts before a10, and names that differ
            // only in their digits sort by number.
            Assert.Equal(new[] { "a2", "a10", "b1" }, new[] { "a10", "b1", "a2" }.OrderBy(s => s, new LessAdapter()).ToArray());
            Assert.Equal(new[] { "log20261213090000", "log20261213144500" }, new[] { "log20261213144500", "log20261213090000" }.OrderBy(s => s, new LessAdapter()).ToArray());
            Assert.Equal(0x44332211u, Endian.Reverse(0x11223344));
            Assert.Equal(new byte[] { 0x83, 0x65 }, Velrimex.Text.Encoding.Shift_JIS.GetBytes("テ"));
            var items = new System.Collections.Generic.List<int>();
            foreach (var item in new ReadOnlyArray<int>(new[] { 1, 2 })) items.Add(item);
            Assert.Equal(new[] { 1, 2 }, items);
            // FilesExists throws FileNotFoundException for a missing path.
            Assert.Throws<FileNotFoundException>(() => Velrimex.File.FilesExists(new[] { Temp("missing") }));
            Assert.True(Velrimex.Forms.Application.InLogicalDrive());

            var dir = Directory.CreateDirectory(Temp("log")).FullName;
            // The writer is disposed before the file is read, and the line is expected in
            // error.log inside the given directory.
            var writer = new ErrorLog.Writer(dir);
            writer.WriteLine("went wrong");
            writer.Dispose();
            Assert.Contains("went wrong", System.IO.File.ReadAllText(Path.Combine(dir, "error.log")));

            Run(ui =>
            {
                var box = new Velrimex.RichTextBox();
                // The leading backspace character does not reach the text, and the appended part
                // is coloured red.
                box.AppendText("\bred", System.Drawing.Color.Red);
                Assert.Equal("red", box.Text);
                box.Select(0, 1);
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), box.SelectionColor.ToArgb());

                // The box is only 20 wide; after UpdateDropDownWidth the drop-down is expected to
                // be at least RequiredItemWidth and wider than the box.
                var combo = new AutoAdjustmentComboBox { Width = 20 };
                var form = new Form();
                form.Controls.Add(combo);
                form.Show();
                combo.Items.AddRange(new object[] { "short", "a much longer item text" });
                Assert.Equal(new[] { "short", "a much longer item text" }, Velrimex.Helper.ComboBox.ConvertToStringArray(combo.Items));
                combo.UpdateDropDownWidth();
                Assert.True(combo.DropDownWidth >= Velrimex.Helper.ComboBox.RequiredItemWidth(combo));
                Assert.True(combo.DropDownWidth > 20);

                var args = new Velrimex.Helper.EventArgs<int>(1) { Parameter = 2 };
                Assert.Equal(2, args.Parameter);
            });
        }

        /// <summary>Text.Less is a non-generic comparer.</summary>
        class LessAdapter : System.Collections.Generic.IComparer<string>
        {
            /// <summary>
            /// Each comparison forwards both strings to this one Less instance.
            /// </summary>
            readonly Velrimex.Text.Less less = new Velrimex.Text.Less();
            public int Compare(string x, string y) => less.Compare(x, y);
        }
    }
}
