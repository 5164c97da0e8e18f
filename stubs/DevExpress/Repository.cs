// Stand-in for DevExpress (DevExpress.XtraEditors.Controls, .Mask and .Repository): the editors' item types
// and the Properties objects the designer code fills. Written from the COO screens' calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo, Close, Glyph }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum StyleIndeterminate { Unchecked, Checked, Inactive, Grayed }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width)
        {
            FieldName = fieldName; Caption = caption; Width = width;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description; Value = value; ImageIndex = imageIndex;
        }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() => Description;
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class QueryDisplayTextEventArgs : EventArgs
    {
        public QueryDisplayTextEventArgs(object editValue, string displayText) { EditValue = editValue; DisplayText = displayText; }
        public object EditValue { get; }
        public string DisplayText { get; set; }
    }

    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, RegEx, Simple }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings (its Properties); the designer brackets them with BeginInit / EndInit.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; } = "";
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        internal Action Initialized;
        /// <summary>
        /// In this stub BeginInit does nothing and EndInit only calls the internal Initialized
        /// action, if one is set; in DevExpress the pair suspends the item's change notifications
        /// and then resumes them.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() => Initialized?.Invoke();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public StyleIndeterminate NullStyle { get; set; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public int MaxLength { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public TextEditStyles TextEditStyle { get; set; }
        public KeyShortcut CloseUpKey { get; set; }
        public string NullText { get; set; } = "";
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public DateTime NullDate { get; set; } = DateTime.MinValue;
        public RepositoryItemButtonEdit VistaTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
        public int PopupWidth { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public List<object> Items { get; } = new List<object>();
        public bool Sorted { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        public List<ImageComboBoxItem> Items { get; } = new List<ImageComboBoxItem>();
        public bool Sorted { get; set; }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public PopupContainerControl PopupControl { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public List<RadioGroupItem> Items { get; } = new List<RadioGroupItem>();
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
    }
}
