// Stand-in for DevExpress (DevExpress.XtraEditors): the editors with a drop-down button (LookUpEdit, DateEdit,
// ComboBoxEdit, ImageComboBoxEdit, PopupContainerEdit). Each is a TextEdit with a small button that drops a
// borderless window down under it. Written from the COO screens' calls, on top of System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public abstract class PopupBaseEdit : TextEdit
    {
        Form popup;
        DateTime closedAt;

        protected PopupBaseEdit(RepositoryItemButtonEdit properties) : base(properties)
        {
            Controls.Add(new DropButton());
        }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        /// <summary>The control to drop down, sized as it should show; null when there is nothing to show.</summary>
        protected abstract Control CreatePopupControl();
        protected virtual void OnPopupClosing(Control content) { }

        public void ShowPopup()
        {
            if (popup != null || !Enabled) return;
            Control content = CreatePopupControl();
            if (content == null) return;
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual,
                KeyPreview = true, ClientSize = content.Size + new Size(2, 2),
                Padding = new Padding(1), BackColor = SystemColors.ControlDark
            };
            Rectangle screen = Screen.FromControl(this).WorkingArea;
            Point at = PointToScreen(new Point(0, Height));
            if (at.Y + form.Height > screen.Bottom) at.Y -= Height + form.Height;
            form.Location = new Point(Math.Max(screen.Left, Math.Min(at.X, screen.Right - form.Width)), at.Y);
            content.Dock = DockStyle.Fill;
            content.Visible = true;
            form.Controls.Add(content);
            var outside = new OutsideClick(form);
            Application.AddMessageFilter(outside);
            form.Deactivate += (s, e) => ClosePopup();
            form.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) ClosePopup(); };
            form.FormClosing += (s, e) =>
            {
                Application.RemoveMessageFilter(outside);
                popup = null;
                closedAt = DateTime.Now;
                OnPopupClosing(content);
            };
            popup = form;
            form.Show(FindForm());
            content.Focus();
        }

        public void ClosePopup() => popup?.Close();

        internal void TogglePopup()
        {
            if (popup != null) ClosePopup();
            else if ((DateTime.Now - closedAt).TotalMilliseconds > 300) ShowPopup(); // the click that closed it
        }

        /// <summary>Closes the drop-down after a pick and gives the focus back.</summary>
        protected void Picked()
        {
            ClosePopup();
            Focus();
        }

        /// <summary>A list of items to pick one from.</summary>
        protected Control CreateList(IEnumerable<object> items, object current, Action<object> pick)
        {
            var list = new ListBox { IntegralHeight = false, BackColor = SystemColors.Window };
            list.Items.AddRange(items.ToArray());
            if (current != null && list.Items.Contains(current)) list.SelectedItem = current;
            list.Size = new Size(Width, Math.Max(1, Math.Min(list.Items.Count, 12)) * list.ItemHeight + 6);
            EventHandler choose = (s, e) => { if (list.SelectedItem != null) { pick(list.SelectedItem); Picked(); } };
            list.Click += choose;
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) choose(s, e); };
            return list;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) { ShowPopup(); e.Handled = true; }
            base.OnKeyDown(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (ReadOnly) TogglePopup();
        }

        /// <summary>Closes the drop-down on a mouse press outside it (a window manager's Deactivate may not come).</summary>
        class OutsideClick : IMessageFilter
        {
            readonly Form popup;
            public OutsideClick(Form popup) { this.popup = popup; }
            public bool PreFilterMessage(ref Message m)
            {
                const int LeftDown = 0x201, RightDown = 0x204, MiddleDown = 0x207, NonClientLeftDown = 0xA1;
                if (m.Msg == LeftDown || m.Msg == RightDown || m.Msg == MiddleDown || m.Msg == NonClientLeftDown)
                {
                    Control target = Control.FromChildHandle(m.HWnd);
                    if (target == null || target.FindForm() != popup) popup.Close();
                }
                return false;
            }
        }

        class DropButton : Control
        {
            public DropButton() { Dock = DockStyle.Right; Width = 17; Cursor = Cursors.Default; SetStyle(ControlStyles.Selectable, false); }
            protected override void OnPaint(PaintEventArgs e) =>
                ControlPaint.DrawComboButton(e.Graphics, ClientRectangle, Enabled ? ButtonState.Normal : ButtonState.Inactive);
            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                (Parent as PopupBaseEdit)?.TogglePopup();
            }
        }
    }

    /// <summary>Picks a row of Properties.DataSource: EditValue is its ValueMember, Text its DisplayMember.</summary>
    public class LookUpEdit : PopupBaseEdit
    {
        DataRow row;
        bool typed;

        public LookUpEdit() : base(new RepositoryItemLookUpEdit()) { }

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        DataTable Table => Properties.DataSource as DataTable ?? (Properties.DataSource as DataView)?.Table;
        string DisplayField => Properties.DisplayMember != "" ? Properties.DisplayMember : Properties.ValueMember;
        string ValueField => Properties.ValueMember != "" ? Properties.ValueMember : Properties.DisplayMember;
        string Display(DataRow r) => Convert.ToString(r[DisplayField]);

        DataRow Find(Func<DataRow, bool> match) =>
            Table?.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && match(r));

        /// <summary>Selects the row with this value; a value no row has is kept and shown as it is.</summary>
        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                string key = Convert.ToString(value)?.Trim();
                DataRow r = value == null ? null : Find(x => string.Equals(Convert.ToString(x[ValueField]).Trim(), key, StringComparison.OrdinalIgnoreCase));
                Pick(r, value, r != null ? Display(r) : Convert.ToString(value));
            }
        }

        /// <summary>Selects the first row whose display text starts with this text, else keeps the text with no row.</summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                if (Properties == null) { base.Text = value; return; }
                DataRow r = string.IsNullOrWhiteSpace(value) ? null
                    : Find(x => Display(x).StartsWith(value.Trim(), StringComparison.OrdinalIgnoreCase));
                Pick(r, r?[ValueField], r != null ? Display(r) : value);
            }
        }

        /// <summary>A field of the picked row; "" while no row is picked, so callers can ToString() it.</summary>
        public object GetColumnValue(string fieldName) =>
            row != null && row.RowState != DataRowState.Detached && row.RowState != DataRowState.Deleted
            && row.Table.Columns.Contains(fieldName) ? row[fieldName] : "";

        void Pick(DataRow r, object value, string text)
        {
            row = r;
            typed = false;
            SetValueAndText(value, text);
        }

        protected override void OnTextEdited() => typed = true;

        protected override void OnLeave(EventArgs e)
        {
            if (typed) Text = base.Text;
            base.OnLeave(e);
        }

        protected override Control CreatePopupControl()
        {
            DataTable table = Table;
            if (table == null) return null;
            var columns = Properties.Columns.Count > 0 ? Properties.Columns : new List<LookUpColumnInfo> { new LookUpColumnInfo(DisplayField, "", 1) };
            int width = Math.Max(Width, Properties.PopupWidth), total = columns.Sum(c => Math.Max(1, c.Width));
            var grid = new DataGridView();
            XtraGrid.GridSetup.Apply(grid);
            grid.ColumnHeadersVisible = Properties.Columns.Count > 0;
            grid.Size = new Size(width, Math.Min(220, grid.ColumnHeadersHeight + table.Rows.Count * grid.RowTemplate.Height + 4));
            foreach (var c in columns)
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = c.FieldName, HeaderText = c.Caption, Width = (width - 20) * Math.Max(1, c.Width) / total });
            grid.DataSource = table;
            grid.HandleCreated += (s, e) => grid.BeginInvoke((Action)(() =>
            {
                grid.ClearSelection();
                grid.CurrentCell = null;
                foreach (DataGridViewRow gridRow in grid.Rows)
                    if ((gridRow.DataBoundItem as DataRowView)?.Row == row) { grid.CurrentCell = gridRow.Cells[0]; break; }
            }));
            Action<int> choose = index =>
            {
                if (index < 0 || !(grid.Rows[index].DataBoundItem is DataRowView view)) return;
                Pick(view.Row, view.Row[ValueField], Display(view.Row));
                Picked();
            };
            grid.CellClick += (s, e) => choose(e.RowIndex);
            grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; choose(grid.CurrentCell?.RowIndex ?? -1); } };
            return grid;
        }
    }

    /// <summary>A date typed or picked from a calendar; Text is "" while no date is set.</summary>
    public class DateEdit : PopupBaseEdit
    {
        bool typed;

        public DateEdit() : base(new RepositoryItemDateEdit()) { }

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        public DateTime DateTime
        {
            get => EditValue is DateTime date ? date : DateTime.MinValue;
            set => EditValue = value;
        }

        string Format => Properties.DisplayFormat.FormatString != "" ? Properties.DisplayFormat.FormatString : "d";

        protected override string FormatValue(object value) =>
            value is DateTime date && date != DateTime.MinValue ? date.ToString(Format) : "";

        protected override void OnTextEdited() => typed = true;

        protected override void OnLeave(EventArgs e)
        {
            if (typed)
            {
                typed = false;
                if (Text.Trim() == "" && Properties.AllowNullInput != DefaultBoolean.False) EditValue = null;
                else if (DateTime.TryParseExact(Text.Trim(), Format, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date)
                      || DateTime.TryParse(Text, out date)) EditValue = date;
                else EditValue = EditValue; // not a date: show the last one again
            }
            base.OnLeave(e);
        }

        protected override Control CreatePopupControl() => new Calendar(DateTime, date => { EditValue = date; Picked(); });

        /// <summary>A month of days to click; the arrows at the top turn the month. (Mono's MonthCalendar draws no days.)</summary>
        class Calendar : Control
        {
            const int Cell = 26, Header = 22, DaysTop = 44;
            readonly DateTime selected;
            readonly Action<DateTime> pick;
            DateTime month;

            public Calendar(DateTime selected, Action<DateTime> pick)
            {
                this.selected = selected.Date;
                this.pick = pick;
                DateTime shown = selected == DateTime.MinValue ? DateTime.Today : selected;
                month = new DateTime(shown.Year, shown.Month, 1);
                Size = new Size(7 * Cell + 2, DaysTop + 6 * Cell + 2);
                BackColor = SystemColors.Window;
                DoubleBuffered = true;
            }

            DateTime FirstCell => month.AddDays(-(int)month.DayOfWeek);

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                var center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString("<", Font, Brushes.Black, new Rectangle(0, 0, Cell, Header), center);
                g.DrawString(">", Font, Brushes.Black, new Rectangle(Width - Cell, 0, Cell, Header), center);
                g.DrawString(month.ToString("MMMM yyyy"), Font, Brushes.Black, new Rectangle(Cell, 0, Width - 2 * Cell, Header), center);
                for (int d = 0; d < 7; d++)
                    g.DrawString(CultureInfo.CurrentCulture.DateTimeFormat.ShortestDayNames[d], Font, Brushes.Gray, new Rectangle(1 + d * Cell, Header, Cell, DaysTop - Header), center);
                for (int i = 0; i < 42; i++)
                {
                    DateTime day = FirstCell.AddDays(i);
                    var cell = new Rectangle(1 + i % 7 * Cell, DaysTop + i / 7 * Cell, Cell, Cell);
                    if (day == selected) g.FillRectangle(SystemBrushes.Highlight, cell);
                    if (day == DateTime.Today) g.DrawRectangle(Pens.Red, cell.X, cell.Y, Cell - 1, Cell - 1);
                    Brush ink = day == selected ? SystemBrushes.HighlightText : day.Month == month.Month ? Brushes.Black : Brushes.Gray;
                    g.DrawString(day.Day.ToString(), Font, ink, cell, center);
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                if (e.Y < Header)
                {
                    month = month.AddMonths(e.X < Cell ? -1 : e.X >= Width - Cell ? 1 : 0);
                    Invalidate();
                }
                else if (e.Y >= DaysTop)
                    pick(FirstCell.AddDays((e.Y - DaysTop) / Cell * 7 + Math.Min(6, e.X / Cell)));
            }
        }
    }

    /// <summary>Free text with a list of Properties.Items to pick from.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit() : base(new RepositoryItemComboBox()) { }

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public int SelectedIndex
        {
            get => Properties.Items.IndexOf(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        protected override Control CreatePopupControl() => CreateList(Properties.Items, EditValue, item => EditValue = item);
    }

    /// <summary>Picks one of Properties.Items: EditValue is its Value, Text its Description ("" when none).</summary>
    public class ImageComboBoxEdit : PopupBaseEdit
    {
        public ImageComboBoxEdit() : base(new RepositoryItemImageComboBox())
        {
            ReadOnly = true;
            BackColor = SystemColors.Window;
        }

        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

        ImageComboBoxItem ItemOf(object value) => Properties.Items.Find(i => Equals(i.Value, value));

        protected override string FormatValue(object value) => ItemOf(value)?.Description ?? "";

        protected override Control CreatePopupControl()
        {
            var items = Properties.Sorted ? Properties.Items.OrderBy(i => i.Description).ToList() : Properties.Items;
            return CreateList(items, ItemOf(EditValue), item => EditValue = ((ImageComboBoxItem)item).Value);
        }
    }

    /// <summary>Drops down Properties.PopupControl; on closing asks QueryDisplayText for the text to show.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        Control home;

        public PopupContainerEdit() : base(new RepositoryItemPopupContainerEdit())
        {
            ReadOnly = true;
            BackColor = SystemColors.Window;
        }

        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
        /// <summary>
        /// In this stub the event is raised only when the drop-down closes, so setting EditValue in
        /// code shows the value's plain string. DevExpress raises it whenever the editor needs its
        /// display text.
        /// </summary>
        public event QueryDisplayTextEventHandler QueryDisplayText;

        protected override Control CreatePopupControl()
        {
            home = Properties.PopupControl?.Parent;
            return Properties.PopupControl;
        }

        protected override void OnPopupClosing(Control content)
        {
            content.Visible = false;
            content.Dock = DockStyle.None;
            content.Parent = home;
            var e = new QueryDisplayTextEventArgs(EditValue, Text);
            QueryDisplayText?.Invoke(this, e);
            Text = e.DisplayText;
        }
    }

    /// <summary>The panel a PopupContainerEdit drops down; hidden where the designer puts it.</summary>
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public PopupContainerControl()
        {
            Visible = false;
            BackColor = SystemColors.Control;
            BorderStyle = BorderStyle.FixedSingle;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
