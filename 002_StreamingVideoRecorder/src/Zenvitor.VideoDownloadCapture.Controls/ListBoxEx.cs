/*
 * A list box that paints rows with padded single-line text, white for rows without focus and light
 * blue for the focused row. It shows the text of the row under the mouse as a tooltip. OnMouseMove
 * changes the tooltip only when the pointer reaches a different index, which is remembered in
 * curOnItemIndex. OnMouseLeave resets that index to -1, so re-entering the same row sets its
 * tooltip again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    public class ListBoxEx : ListBox
    {
        /// <summary>
        /// -1 means the pointer is over no row. The value is exposed read-only through
        /// CurOnItemIndex.
        /// </summary>
        private int curOnItemIndex = -1;
        public int CurOnItemIndex { get { return curOnItemIndex; } }

        private StringFormat strFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
        private Brush hoverBrush = new SolidBrush(Color.FromArgb(221, 244, 255));

        // text 距左
        private int textLeftPadding = Zenvitor.VideoDownloadCapture.DpiHelper.GetScaledValue(2, Zenvitor.VideoDownloadCapture.ScaleXY.X);
        public ListBoxEx()
        {
            InitializeComponent();
            strFormat.LineAlignment = StringAlignment.Center;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // With no items there is nothing to draw, and the method returns before touching
            // e.Index.
            if (this.Items.Count == 0)
            {
                return;
            }
            // A draw request with index -1 gets empty text rather than an out-of-range lookup.
            string txt = e.Index != -1 ? this.Items[e.Index].ToString() : "";

            var textRect = new Rectangle(e.Bounds.X + textLeftPadding, e.Bounds.Y
                        , e.Bounds.Width - textLeftPadding, e.Bounds.Height);
            // The fill named hoverBrush marks the focused row, not the row under the mouse.
            if ((e.State & DrawItemState.Focus) == 0)
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                // The text is grey when the list is disabled and black otherwise, in both
                // branches.
                e.Graphics.DrawString(txt, this.Font,
                    this.Enabled ? Brushes.Black : Brushes.Gray, textRect, strFormat);
            }
            else
            {
                e.Graphics.FillRectangle(hoverBrush, e.Bounds);
                e.Graphics.DrawString(txt, this.Font,
                    this.Enabled ? Brushes.Black : Brushes.Gray, textRect, strFormat);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // IndexFromPoint gives a negative value when the point is over no item, which clears
            // the tooltip below.
            var itemIndex = this.IndexFromPoint(e.Location);
            if (itemIndex != curOnItemIndex)
            {
                if (itemIndex < 0)
                {
                    SetToolTipText("");
                }
                else if (itemIndex < this.Items.Count)
                {
                    // The upper-bound check keeps the Items lookup in range. GetItemText applies
                    // any display formatting.
                    SetToolTipText(this.GetItemText(this.Items[itemIndex]));
                }

                curOnItemIndex = itemIndex;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            curOnItemIndex = -1;
        }

        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// The tooltip is attached to the whole list box, so its text is swapped whenever the
        /// pointer changes rows.
        /// </summary>
        private void SetToolTipText(string text)
        {
            System.Windows.Forms.ToolTip tp = toolTip as System.Windows.Forms.ToolTip;
            tp.SetToolTip(this, text);
        }

        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
