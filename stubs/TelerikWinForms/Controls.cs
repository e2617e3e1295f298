// Stand-in for Telerik UI for WinForms: the simple controls, each a plain Windows Forms control
// with the Telerik members KVKK sets or reads.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls
{
    /// <summary>
    /// Each Telerik control here is the matching Windows Forms control with the Telerik members
    /// added as plain properties or pass-throughs. ThemeName, RootElement settings and NullText
    /// have no effect in this stub, and BeginInit/EndInit do nothing. Telerik, by contrast, applies
    /// the named theme, lays out by the root element, shows NullText as a watermark and suspends
    /// updates between BeginInit and EndInit.
    /// </summary>
    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    public enum RadDropDownStyle { DropDown, DropDownList }

    public enum ElementVisibility { Visible, Hidden, Collapsed }

    /// <summary>A menu entry; RadMenuItem derives from it.</summary>
    public class RadItem : ToolStripMenuItem
    {
        public ToolStripItemCollection Items => DropDownItems;
    }

    public class RootElement
    {
        public bool StretchVertically { get; set; }
        public bool StretchHorizontally { get; set; }
        public bool ApplyShapeToControl { get; set; }
        public Size MinSize { get; set; }
    }

    public static class RadMessageBox
    {
        private static MessageBoxIcon Icon(RadMessageIcon icon)
        {
            switch (icon)
            {
                case RadMessageIcon.Info: return MessageBoxIcon.Information;
                case RadMessageIcon.Question: return MessageBoxIcon.Question;
                case RadMessageIcon.Exclamation: return MessageBoxIcon.Warning;
                case RadMessageIcon.Error: return MessageBoxIcon.Error;
                default: return MessageBoxIcon.None;
            }
        }

        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon) => MessageBox.Show(text, caption, buttons, Icon(icon));
        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon) => MessageBox.Show(parent, text, caption, buttons, Icon(icon));
        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(parent, text, caption, buttons, Icon(icon), defaultButton);
        /// <summary>
        /// The rightToLeft argument is dropped in this stub, while Telerik's RadMessageBox lays the
        /// box out right to left when asked.
        /// </summary>
        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton, RightToLeft rightToLeft) => MessageBox.Show(parent, text, caption, buttons, Icon(icon), defaultButton);
    }
}

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position) { Position = position; }
        public int Position { get; }
    }

    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        public RootElement RootElement { get; } = new RootElement();
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel() { AutoSize = true; }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public ContentAlignment ImageAlignment { get { return ImageAlign; } set { ImageAlign = value; } }
        public RootElement RootElement { get; } = new RootElement();
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public ContentAlignment ImageAlignment { get { return ImageAlign; } set { ImageAlign = value; } }
        public RootElement RootElement { get; } = new RootElement();
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public RootElement RootElement { get; } = new RootElement();
        public string NullText { get; set; }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButtonTextBox : RadTextBox { }

    public class RadPanel : Panel, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadProgressBar : ProgressBar, ISupportInitialize
    {
        /// <summary>
        /// Marquee style makes Value1 draw no fill in this stub, while Telerik's RadProgressBar
        /// draws Value1 as the filled part of the bar.
        /// </summary>
        public RadProgressBar() { Style = ProgressBarStyle.Marquee; }
        public int Value1 { get { return Value; } set { Value = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum ToggleState { Off, On, Indeterminate }

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState state) { ToggleState = state; }
        public ToggleState ToggleState { get; }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public event StateChangedEventHandler ToggleStateChanged;

        public ToggleState ToggleState
        {
            // Indeterminate is read and written as Off in this stub, while Telerik's RadCheckBox
            // keeps a third state.
            get { return Checked ? ToggleState.On : ToggleState.Off; }
            set { Checked = value == ToggleState.On; }
        }

        public bool IsChecked { get { return Checked; } set { Checked = value; } }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A DateTimePicker that may hold no date: its check box is cleared while NullableValue is
    /// null, and picking or ticking a date sets it.
    /// </summary>
    public class RadDateTimePicker : DateTimePicker, ISupportInitialize
    {
        public RadDateTimePicker()
        {
            base.Format = DateTimePickerFormat.Custom;
            base.CustomFormat = "dd.MM.yyyy";
            base.Value = DateTime.Today;
            // A null date shows here only as a cleared check box, and NullText is unused;
            // Telerik's picker shows NullText instead.
            ShowCheckBox = true;
        }

        public string NullText { get; set; }
        public CultureInfo Culture { get; set; }

        public new DateTimePickerFormat Format
        {
            get { return base.Format; }
            set { base.Format = value == DateTimePickerFormat.Long ? DateTimePickerFormat.Long : DateTimePickerFormat.Custom; }
        }

        /// <summary>An empty format keeps the day.month.year one.</summary>
        public new string CustomFormat
        {
            get { return base.CustomFormat; }
            set { base.CustomFormat = string.IsNullOrEmpty(value) ? "dd.MM.yyyy" : value; }
        }

        /// <summary>A date before MinDate (the designer's DateTime(0)) leaves the picker empty.</summary>
        public new DateTime Value
        {
            get { return base.Value; }
            set { NullableValue = value < MinDate ? (DateTime?)null : value; }
        }

        public DateTime? NullableValue
        {
            get { return Checked ? base.Value : (DateTime?)null; }
            set
            {
                if (value != null)
                    base.Value = value.Value < MinDate ? MinDate : value.Value > MaxDate ? MaxDate : value.Value;
                Checked = value != null;
            }
        }

        /// <summary>The date in the picker's format, or empty while no date is chosen (check box cleared).</summary>
        public override string Text
        {
            get { return Checked ? base.Value.ToString(base.Format == DateTimePickerFormat.Custom ? base.CustomFormat : "D", Culture) : string.Empty; }
            set { base.Text = value; }
        }

        public void SetToNullValue() { NullableValue = null; }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (!Checked)
                Checked = true;
            base.OnValueChanged(eventargs);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>An entry of a RadDropDownList: its text, value and bound object.</summary>
    public class RadListDataItem
    {
        public RadListDataItem() { }
        public RadListDataItem(string text) { Text = text; }
        public RadListDataItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; set; }
        public object DataBoundItem { get; internal set; }
        public bool Selected { get; set; }
        public override string ToString() => Text;
    }

    /// <summary>A ComboBox whose SelectedItem is a RadListDataItem and whose index change is a PositionChanged event.</summary>
    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        public RadDropDownList() { base.DropDownStyle = ComboBoxStyle.DropDownList; }

        public new event PositionChangedEventHandler SelectedIndexChanged;

        public string NullText { get; set; }
        public string ThemeName { get; set; }
        public RootElement RootElement { get; } = new RootElement();

        public new RadDropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>Null clears the selection instead of throwing.</summary>
        public new object SelectedValue
        {
            get { return base.SelectedValue; }
            set
            {
                if (value == null)
                    SelectedIndex = -1;
                else
                    base.SelectedValue = value;
            }
        }

        public new RadListDataItem SelectedItem
        {
            get
            {
                var item = base.SelectedItem;
                if (item == null)
                    return null;
                // A plain bound item is wrapped in a new RadListDataItem on each read, so two
                // reads give different objects, whereas Telerik returns the same item from its
                // Items.
                return item as RadListDataItem ?? new RadListDataItem(GetItemText(item), SelectedValue) { DataBoundItem = item };
            }
            set { base.SelectedItem = value?.DataBoundItem ?? value; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(SelectedIndex));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadMenuItem : RadItem
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }
    }

    public class RadMenu : MenuStrip, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
