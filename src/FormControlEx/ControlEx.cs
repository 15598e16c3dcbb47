/*
 * Extension helpers for WinForms controls: moving and centering, drawing an etched separator,
 * clamping NumericUpDown values, appending colored rich text, scrolling and reordering
 * DataGridView rows, inserting text at the caret and widening combo box drop-downs. The methods
 * keep no state of their own, so they can be called in any order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace FormControlEx
{
    public static class ControlEx
    {
        public static void Offset( this Control control, int x, int y ) {
            control.Location = new Point( control.Location.X + x, control.Location.Y + y );
        }

        public static void UpdateFormIcon( this Form form ) {
            form.Icon = DormeVia.Properties.Resources.mivoza;
        }

        /// <summary>
        /// Centers the form over ctrl by shifting ctrl's Location by half the size difference. For
        /// a 400x300 control at (100,50) and a 200x100 form, the offset is (100,100) and the form
        /// lands at (200,150). ctrl's Location is used as is, and that value is relative to ctrl's
        /// parent.
        /// </summary>
        public static void CenterTo( this Form form, Control ctrl ) {
            Point offset = new Point( ctrl.Size.Width / 2 - form.Size.Width / 2, ctrl.Size.Height / 2 - form.Size.Height / 2 );
            Point loc = ctrl.Location;
            loc.Offset( offset );
            form.Location = loc;
        }

        /// <summary>
        /// Draws an etched rule 10 pixels above anchor, inset 10 pixels from both edges of anchor's
        /// parent: a dark line, then a white line one pixel lower.
        /// </summary>
        public static void DrawSeparatorLine( this Form form, Graphics g, Control anchor ) {
            Point point1 = new Point( 10, anchor.Location.Y - 10 );
            Point point2 = new Point( anchor.Parent.ClientRectangle.Width - 10, anchor.Location.Y - 10 );
            g.DrawLine( SystemPens.ControlDark, point1, point2 );
            point1.Offset( 0, 1 );
            point2.Offset( 0, 1 );
            g.DrawLine( Pens.White, point1, point2 );
        }

        /// <summary>
        /// A decimalPlaces of -1 means the control's own DecimalPlaces. The value is rounded away
        /// from zero, so 2.345 at two places gives 2.35, and then clamped to Minimum and Maximum,
        /// because assigning an out-of-range Value throws.
        /// </summary>
        public static void SafeSetValue( this NumericUpDown control, decimal value, int decimalPlaces = -1 ) {
            if( decimalPlaces == -1 ) {
                decimalPlaces = control.DecimalPlaces;
            }
            value = decimal.Round( value, decimalPlaces, MidpointRounding.AwayFromZero );
            if( value > control.Maximum ) {
                control.Value = control.Maximum;
            }
            else if( value < control.Minimum ) {
                control.Value = control.Minimum;
            }
            else {
                control.Value = value;
            }
        }

        public static void AppendText( this RichTextBox box, string text, Color color ) {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.AppendText( text );
            box.SelectionColor = box.ForeColor;
        }



        public static void ScrollToRow( this DataGridView dataGridView, int row ) {
            // Treats every row as being as tall as row 0. A 230-pixel display with a 30-pixel
            // header and 20-pixel rows gives 10 visible rows.
            int displayRowCount = ( dataGridView.DisplayRectangle.Height - dataGridView.ColumnHeadersHeight ) / dataGridView.Rows[0].Height;
            if( row < dataGridView.FirstDisplayedScrollingRowIndex ) {
                dataGridView.FirstDisplayedScrollingRowIndex = row;
            }
            else if( row >= dataGridView.FirstDisplayedScrollingRowIndex + displayRowCount ) {
                // Scrolls so that row becomes the last visible one. With first row 5 and 10
                // visible, row 17 makes row 8 the first.
                dataGridView.FirstDisplayedScrollingRowIndex = Math.Max( 0, row - displayRowCount ) + 1;
            }
        }

        public static void SwapRows( this DataGridView dataGridTestView, int i, int j ) {
            if( i < 0 || j < 0 || i >= dataGridTestView.RowCount || j >= dataGridTestView.RowCount ) {
                return;
            }
            DataGridViewRow row = dataGridTestView.Rows[i];
            // Removing the row and then inserting it at j moves row i to index j rather than
            // exchanging two rows; the rows in between shift by one.
            dataGridTestView.Rows.RemoveAt( i );
            dataGridTestView.Rows.Insert( j, row );
        }

        public static void InsertShortKey( this TextBox textBox, string shortKey ) {
            int startPos = textBox.SelectionStart;
            // The text goes in at the caret, and any selected text stays in place; the caret then
            // moves past the inserted key.
            textBox.Text = textBox.Text.Insert( textBox.SelectionStart, shortKey );
            textBox.SelectionStart = startPos + shortKey.Length;
        }

        public static void AdjustDropDownWidth( ComboBox ctrl ) {
            int maxWidth = 0, itemWidth;
            foreach( var item in ctrl.Items ) {
                itemWidth = TextRenderer.MeasureText( item.ToString(), ctrl.Font ).Width;
                if( itemWidth > maxWidth ) {
                    maxWidth = itemWidth;
                }
            }
            // With no items there is no width to fit, and the combo box keeps its own.
            if( maxWidth > 0 ) {
                ctrl.DropDownWidth = maxWidth;
            }
        }

    }
}
