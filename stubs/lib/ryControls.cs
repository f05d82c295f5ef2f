// Stand-in for the outside library ryControls: the controls that the forms use, on plain Windows Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ryControls
{
    public class ButtonEx : Button
    {
        public Color BaseColor { get; set; }
    }

    public class TextBoxEx2 : TextBox
    {
        public string EmptyText { get; set; } = "";
        public bool OnlyNumeric { get; set; }
        public string ToolTip { get; set; } = "";
    }

    public class NumericUpDownEx : NumericUpDown
    {
    }

    public class DateTimePickerEX : DateTimePicker
    {
    }

    /// <summary>A combo box that draws its own items when the designer sets it to owner-draw.</summary>
    public class RyComboBox : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>A read-only text with a button that asks the form to choose a value (OnSelected).</summary>
    public class DoubleText : UserControl
    {
        readonly TextBox box = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        readonly Button button = new Button { Text = "...", Dock = DockStyle.Right, Width = 30 };

        public string selectId = "";

        public event EventHandler OnSelected;

        public DoubleText()
        {
            Controls.Add(box);
            Controls.Add(button);
            button.Click += (s, e) => OnSelected?.Invoke(this, e);
        }

        public override string Text { get => box.Text; set => box.Text = value; }

        public string SelectName { get => Text; set => Text = value; }
    }

    /// <summary>A search box: its button or the Enter key raises OnSearch.</summary>
    public class rySearch : UserControl
    {
        readonly TextBox box = new TextBox { Dock = DockStyle.Fill };
        readonly Button button = new Button { Text = "搜索", Dock = DockStyle.Right, Width = 50 };

        public event EventHandler OnSearch;

        public rySearch()
        {
            Controls.Add(box);
            Controls.Add(button);
            button.Click += (s, e) => PerformClick();
            box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) PerformClick(); };
        }

        public string EmptyText { get; set; } = "";
        public Color ButtonRoundBackColor { get; set; }

        public override string Text { get => box.Text; set => box.Text = value; }

        public void PerformClick() => OnSearch?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A tile list that draws each item's picture (the Image of its Tag) above its text.</summary>
    public class IconViewEx : ListView
    {
        public List<Image> BadgeListImage { get; set; }
        public Image Icon { get; set; }
        public int IconSize { get; set; } = 60;
        public bool IsDrawGridLines { get; set; }
        public bool IsDrawIcon { get; set; } = true;
        public Color SelectedBorderColor { get; set; }
        public Color SelectedEndBackColor { get; set; }
        public Color SelectedForeColor { get; set; }
        public Color SelectedStartBackColor { get; set; }
        public int TextHeight { get; set; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            Invalidate();
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // Mono gives tile items too small a size: a tile is TileSize.
            Rectangle r = new Rectangle(e.Bounds.Location, View == View.Tile ? TileSize : e.Bounds.Size);
            if (e.Item.Selected)
            {
                using (Brush back = new LinearGradientBrush(r, SelectedStartBackColor, SelectedEndBackColor, 90f)) e.Graphics.FillRectangle(back, r);
                using (Pen border = new Pen(SelectedBorderColor)) e.Graphics.DrawRectangle(border, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
            Image image = e.Item.Tag?.GetType().GetProperty("Image")?.GetValue(e.Item.Tag) as Image ?? Icon;
            if (IsDrawIcon && image != null)
            {
                float scale = Math.Min((float)IconSize / image.Width, (float)IconSize / image.Height);
                Size size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
                e.Graphics.DrawImage(image, new Rectangle(r.X + (r.Width - size.Width) / 2, r.Y + 4, size.Width, size.Height));
            }
            TextRenderer.DrawText(e.Graphics, e.Item.Text, Font, new Rectangle(r.X, r.Bottom - TextHeight - 4, r.Width, TextHeight + 4),
                e.Item.Selected ? SelectedForeColor : ForeColor, TextFormatFlags.HorizontalCenter);
        }
    }
}
