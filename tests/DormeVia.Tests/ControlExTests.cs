/*
 * Checks the FormControlEx extension helpers on real Windows Forms controls: rounding and clamping
 * a NumericUpDown value, moving and scrolling grid rows, inserting text at the caret, centring a
 * form, coloured appending, drop-down width and offsetting. Grid builds one text column of "row0",
 * "row1", ... rows, and Names reads them back in order.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FormControlEx;
using Xunit;

namespace DormeVia.Tests
{
    public class ControlExTests
    {
        /// <summary>
        /// With two decimals and a range of 0.5 to 5.0, 2.345 becomes 2.35, 9.5 clamps down to 5.0
        /// and -1.0 clamps up to the minimum 0.5.
        /// </summary>
        [Theory]
        [InlineData(2.345, 5.0, 2.35)]
        [InlineData(9.5, 5.0, 5.0)]
        [InlineData(-1.0, 5.0, 0.5)]
        // Rounding first gives 2.35, above the maximum, so it is clamped rather than thrown.
        [InlineData(2.346, 2.349, 2.349)]
        public void SafeSetValueRoundsThenClampsIntoTheRange(double value, double maximum, double expected)
        {
            NumericUpDown number = new NumericUpDown { Minimum = 0.5m, Maximum = (decimal)maximum };

            number.SafeSetValue((decimal)value, 2);

            Assert.Equal((decimal)expected, number.Value);
        }

        private static DataGridView Grid(int rows)
        {
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add("name", "name");
            for (int i = 0; i < rows; i++)
            {
                grid.Rows.Add("row" + i);
            }
            return grid;
        }

        private static string[] Names(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
        }

        [Fact]
        public void SwapRowsCountsTheTargetAfterTheRemovalAndIgnoresIndexesOutOfRange()
        {
            DataGridView grid = Grid(4);

            // Removing row0 leaves row1, row2, row3, and inserting it at index 2 of that list
            // gives the expected order.
            grid.SwapRows(0, 2);
            Assert.Equal(new[] { "row1", "row2", "row0", "row3" }, Names(grid));

            // Index -1 and index 4, one past the last row, are out of range in either position,
            // and the order stays unchanged.
            grid.SwapRows(-1, 1);
            grid.SwapRows(1, 4);
            grid.SwapRows(4, 1);
            Assert.Equal(new[] { "row1", "row2", "row0", "row3" }, Names(grid));
        }

        [Fact]
        public void ScrollToRowShowsTheRowFirstGoingBackAndLastGoingForward()
        {
            using (Form form = new Form { ClientSize = new Size(300, 300) })
            {
                DataGridView grid = Grid(50);
                grid.Dock = DockStyle.Fill;
                grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                grid.ColumnHeadersHeight = 20;
                grid.RowTemplate.Height = 28;
                form.Controls.Add(grid);
                form.Show();
                // If the grid's display area were 300 pixels high, shown would be (300 - 20) / 28
                // = 10 whole rows.
                int shown = (grid.DisplayRectangle.Height - grid.ColumnHeadersHeight) / grid.Rows[0].Height;

                grid.ScrollToRow(30);
                // Moving forward to row 30 makes it the last shown row, so with 10 rows shown the
                // first is 21.
                Assert.Equal(30 - shown + 1, grid.FirstDisplayedScrollingRowIndex);

                grid.ScrollToRow(5);
                Assert.Equal(5, grid.FirstDisplayedScrollingRowIndex);

                // Row 6 is already within the rows shown from 5, and the first shown row stays 5.
                grid.ScrollToRow(6);
                Assert.Equal(5, grid.FirstDisplayedScrollingRowIndex);
            }
        }

        [Fact]
        public void InsertShortKeyInsertsAtTheCaretKeepsTheSelectionAndLeavesTheCaretAfterIt()
        {
            TextBox box = new TextBox { Text = "hello world" };
            box.Select(6, 5);

            // The caret is at 6, so "{k}" goes in before "world", and SelectionStart ends at 6 + 3
            // = 9.
            box.InsertShortKey("{k}");

            Assert.Equal("hello {k}world", box.Text);
            Assert.Equal(9, box.SelectionStart);
        }

        [Fact]
        public void CenterToCentresOnTheControlsLocation()
        {
            Form form = new Form { Size = new Size(200, 100) };
            Control control = new Control { Location = new Point(100, 50), Size = new Size(400, 300) };

            // The control's centre is (100 + 200, 50 + 150) = (300, 200); taking away half the
            // form's size, (100, 50), gives (200, 150).
            form.CenterTo(control);

            Assert.Equal(new Point(200, 150), form.Location);
        }

        [Fact]
        public void AppendTextAppendsInTheColourAndRestoresTheBoxColour()
        {
            RichTextBox box = new RichTextBox { Text = "ab", ForeColor = Color.Black };

            box.AppendText("cd", Color.Red);

            // This call takes no colour, and the checks show "ef" in the box's black, "cd" in red
            // and the original "ab" unchanged.
            box.AppendText("ef");

            Assert.Equal("abcdef", box.Text);
            box.Select(4, 2);
            Assert.Equal(Color.Black.ToArgb(), box.SelectionColor.ToArgb());
            box.Select(2, 2);
            Assert.Equal(Color.Red.ToArgb(), box.SelectionColor.ToArgb());
            box.Select(0, 2);
            Assert.Equal(Color.Black.ToArgb(), box.SelectionColor.ToArgb());
        }

        [Fact]
        public void AdjustDropDownWidthFitsTheWidestItemAndLeavesAnEmptyListAsItIs()
        {
            ComboBox combo = new ComboBox();
            int width = combo.DropDownWidth;

            ControlEx.AdjustDropDownWidth(combo);
            Assert.Equal(width, combo.DropDownWidth);

            combo.Items.AddRange(new object[] { "a", "a much longer item" });
            ControlEx.AdjustDropDownWidth(combo);
            // The widest item is measured with the combo's font and used as it is, with no padding
            // added.
            Assert.Equal(TextRenderer.MeasureText("a much longer item", combo.Font).Width, combo.DropDownWidth);
        }

        [Fact]
        public void OffsetMovesByXAndY()
        {
            Control control = new Control { Location = new Point(10, 20) };

            control.Offset(5, -3);

            Assert.Equal(new Point(15, 17), control.Location);
        }
    }
}
