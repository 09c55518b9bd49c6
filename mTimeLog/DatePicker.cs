using System;

namespace mTimeLog
{
	/// <summary>
	/// Date picker taking mTimeLog's DateTimePickerFormat, built on WinForms' DateTimePicker. Its
	/// Text is the date as the format shows it, and setting Text sets Value.
	/// </summary>
	public class DatePicker : System.Windows.Forms.DateTimePicker
	{
		public new DateTimePickerFormat Format
		{
			get { return (DateTimePickerFormat)((int)base.Format - 1); }
			set { base.Format = (System.Windows.Forms.DateTimePickerFormat)((int)value + 1); }
		}

		public override string Text
		{
			get { return Format == DateTimePickerFormat.Short ? Value.ToShortDateString() : Value.ToLongDateString(); }
			set { Value = Convert.ToDateTime(value); }
		}
	}
}
