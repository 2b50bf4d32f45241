/*
 * Grid cells that hold a DateTime but show and edit only its hour and minute. TimeColumn clones
 * TimeCell into each row. TimeCell names TimeEditingControl as its editor, and
 * InitializeEditingControl loads the cell's DateTime into the picker. While the user edits, the
 * picker marks the grid's current cell dirty. On commit, ParseFormattedValue takes the picker's
 * DateTime rather than parsing the "HH:mm" text, so the date part is kept. Values that are not a
 * DateTime fall through to the base text-cell formatting and parsing.
 */
namespace BELRADOR.MT5Bridge.Manager.Controls
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;

   /// <summary>
   /// A grid column of times of day: the cells show a DateTime as "HH:mm" and edit it with a time
   /// picker. The date part is kept as it is.
   /// </summary>
   public class TimeColumn : DataGridViewColumn
   {
      public TimeColumn()
         : base(new TimeCell())
      {
      }
   }

   public class TimeCell : DataGridViewTextBoxCell
   {
      private const string _timeFormat = "HH:mm";

      public override Type EditType
      {
         get { return typeof(TimeEditingControl); }
      }

      public override Type ValueType
      {
         get { return typeof(DateTime); }
      }

      public override object DefaultNewRowValue
      {
         // A new row starts at midnight of the current UTC date, so it shows "00:00".
         get { return DateTime.UtcNow.Date; }
      }

      public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
      {
         base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

         // The cast relies on the grid having created its editor from EditType.
         var picker = (TimeEditingControl)DataGridView.EditingControl;
         object value = GetValue(rowIndex);
         // A null or non-DateTime value, as in a fresh row, opens the picker at today's UTC
         // midnight instead.
         picker.Value = (value is DateTime) ? (DateTime)value : DateTime.UtcNow.Date;
      }

      protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
      {
         if (value is DateTime)
         {
            return ((DateTime)value).ToString(_timeFormat);
         }

         // Values such as null take the base text-cell formatting.
         return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
      }

      public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
      {
         // The picker hands back the edited DateTime itself, date part included.
         var picker = (DataGridView != null) ? DataGridView.EditingControl as TimeEditingControl : null;
         if (picker != null)
         {
            return picker.Value;
         }

         // With no picker active, the formatted value is parsed by the base cell.
         return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
      }
   }

   internal class TimeEditingControl : DateTimePicker, IDataGridViewEditingControl
   {
      /// <summary>
      /// Set by OnValueChanged; the grid reads it and resets it through EditingControlValueChanged.
      /// </summary>
      private bool _valueChanged;

      public TimeEditingControl()
      {
         Format = DateTimePickerFormat.Custom;
         CustomFormat = "HH:mm";
         ShowUpDown = true;
      }

      public DataGridView EditingControlDataGridView { get; set; }

      public object EditingControlFormattedValue
      {
         get { return Value.ToString(CustomFormat); }
         // Writes are ignored; the picker's Value is loaded by TimeCell.InitializeEditingControl
         // instead.
         set { }
      }

      public int EditingControlRowIndex { get; set; }

      public bool EditingControlValueChanged
      {
         get { return _valueChanged; }
         set { _valueChanged = value; }
      }

      public Cursor EditingPanelCursor
      {
         get { return Cursor; }
      }

      public bool RepositionEditingControlOnValueChange
      {
         get { return false; }
      }

      public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
      {
         Font = dataGridViewCellStyle.Font;
      }

      public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
      {
         // Arrows, Home and End stay in the picker to move between and step its hour and minute
         // fields, rather than moving the grid's current cell. Other keys go to the picker only
         // when the grid does not want them.
         switch (keyData & Keys.KeyCode)
         {
            case Keys.Left:
            case Keys.Up:
            case Keys.Down:
            case Keys.Right:
            case Keys.Home:
            case Keys.End:
               return true;
            default:
               return !dataGridViewWantsInputKey;
         }
      }

      public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
      {
         return EditingControlFormattedValue;
      }

      public void PrepareEditingControlForEdit(bool selectAll)
      {
      }

      protected override void OnValueChanged(EventArgs eventargs)
      {
         _valueChanged = true;
         if (EditingControlDataGridView != null)
         {
            // Marking the cell dirty makes the grid commit the edit, and that commit reaches
            // TimeCell.ParseFormattedValue.
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
         }

         base.OnValueChanged(eventargs);
      }
   }
}
