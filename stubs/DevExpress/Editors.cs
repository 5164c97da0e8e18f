// Stand-in for DevExpress (DevExpress.XtraEditors): the form, containers, label, button, text editors,
// radio group and progress bar of the COO screens, on top of System.Windows.Forms. Written from the
// screens' calls and designer code; style-only settings are held, not drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    /// <summary>A captioned frame around its controls.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { BorderStyle = BorderStyle.FixedSingle; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font;
            base.OnHandleCreated(e);
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { TextImageRelation = TextImageRelation.ImageBeforeText; }
    }

    /// <summary>A text box whose EditValue follows its Text (and the other way round).</summary>
    public class TextEdit : TextBox
    {
        readonly RepositoryItemTextEdit properties;
        object editValue;
        bool syncing;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        protected TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
            properties.Initialized = () => EditValue = EditValue; // the designer's settings are in place: show the value in them
        }

        public RepositoryItemTextEdit Properties => properties;
        public bool EnterMoveNextControl { get; set; }
        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get => editValue;
            set => SetValueAndText(value, FormatValue(value));
        }

        /// <summary>
        /// Only a numeric DisplayFormat is applied in this stub, and it is applied even while the
        /// editor has focus. DevExpress also applies DateTime display formats and shows the
        /// EditFormat while the editor is focused.
        /// </summary>
        protected virtual string FormatValue(object value) =>
            value is IFormattable number && properties.DisplayFormat.FormatType == FormatType.Numeric
                ? number.ToString(properties.DisplayFormat.FormatString, null) : Convert.ToString(value) ?? "";

        /// <summary>Shows text and stores value without treating it as typing; raises EditValueChanged when the value changes.</summary>
        protected void SetValueAndText(object value, string text)
        {
            syncing = true;
            try { base.Text = text ?? ""; } finally { syncing = false; }
            SetValue(value);
        }

        void SetValue(object value)
        {
            if (Equals(editValue, value)) return;
            editValue = value;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The user (or the code through Text) changed the text.</summary>
        protected virtual void OnTextEdited()
        {
            object value = Text;
            if (properties.Mask.MaskType == MaskType.Numeric && decimal.TryParse(Text, out decimal number)) value = number;
            SetValue(value);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!syncing && properties != null) OnTextEdited();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (properties.MaxLength > 0) MaxLength = properties.MaxLength;
            CharacterCasing = properties.CharacterCasing;
            if (properties.Appearance.TextOptions.HAlignment == HorzAlignment.Far) TextAlign = HorizontalAlignment.Right;
        }

        protected override void OnLeave(EventArgs e)
        {
            // a cleared number reads 0 again, unless the editor allows no value
            if (properties.Mask.MaskType == MaskType.Numeric && Text.Trim() == "" && properties.AllowNullInput != DefaultBoolean.True)
                EditValue = 0m;
            base.OnLeave(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && EnterMoveNextControl && !Multiline)
            {
                FindForm()?.SelectNextControl(this, true, true, true, true);
                e.Handled = e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Only a Numeric mask is enforced in this stub, and only by refusing keys. DevExpress also
        /// enforces its other mask types, such as DateTime and RegEx, which this stub ignores.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var mask = properties.Mask;
            string separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            if (mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-'
                && !(e.KeyChar.ToString() == separator && mask.EditMask != "n0"))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>Radio buttons side by side; EditValue is the checked item's value.</summary>
    public class RadioGroup : Panel
    {
        object editValue;
        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (RadioButton button in Controls) button.Checked = Equals(((RadioGroupItem)button.Tag).Value, value);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            int x = 0;
            foreach (RadioGroupItem item in Properties.Items)
            {
                var button = new RadioButton { Text = item.Description, Tag = item, AutoSize = true, Location = new Point(x, 0), Checked = Equals(item.Value, editValue) };
                button.CheckedChanged += (s, e) => { if (button.Checked) EditValue = item.Value; };
                Controls.Add(button);
                x = button.Right + 4;
            }
            Width = Math.Max(Width, x); // room for the texts in this machine's font
        }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; }
        public RepositoryItemMarqueeProgressBar Properties { get; } = new RepositoryItemMarqueeProgressBar();
        public object EditValue { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    using System.Collections.Generic;

    public enum ConditionOperator { None, Equals, NotEquals, IsBlank, IsNotBlank }
    public enum ErrorType { None, Default, Information, Warning, Critical }
    public enum ValidationMode { Default, Auto, Manual }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; } = "";
        public ErrorType ErrorType { get; set; } = ErrorType.Default;
        public abstract bool Validate(Control control);
    }

    public class ConditionValidationRule : ValidationRuleBase
    {
        public ConditionOperator ConditionOperator { get; set; }
        /// <summary>
        /// In this stub, Equals and NotEquals always pass. DevExpress compares the editor's value
        /// with the rule's Value1.
        /// </summary>
        public override bool Validate(Control control)
        {
            bool blank = string.IsNullOrWhiteSpace(control.Text);
            if (ConditionOperator == ConditionOperator.IsNotBlank) return !blank;
            if (ConditionOperator == ConditionOperator.IsBlank) return blank;
            return true;
        }
    }

    /// <summary>Checks its controls' rules on Validate() and marks each failing control with the rule's ErrorText.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        readonly ErrorProvider marks = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) { container?.Add(this); }

        /// <summary>
        /// This stub only stores the value. In DevExpress, Auto mode validates each editor as it
        /// loses focus; here, checks run only when Validate() is called.
        /// </summary>
        public ValidationMode ValidationMode { get; set; }

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (!rules.ContainsKey(control))
                control.TextChanged += (s, e) => { if (marks.GetError(control) != "" && rules[control].Validate(control)) marks.SetError(control, ""); };
            rules[control] = rule;
        }

        public bool Validate()
        {
            bool valid = true;
            foreach (var pair in rules)
            {
                bool ok = pair.Value.Validate(pair.Key);
                marks.SetError(pair.Key, ok ? "" : pair.Value.ErrorText);
                valid &= ok;
            }
            return valid;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) marks.Dispose();
            base.Dispose(disposing);
        }
    }
}
