using System;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Support.V4.App;

namespace KeepInCalendar
{
    public class DatePickerDialogFragment : Android.Support.V4.App.DialogFragment
    {
        readonly Context _context;
        DateTime _date;
        private readonly DatePickerDialog.IOnDateSetListener _listener;

        /// <summary>
        /// The context, date and listener live only in fields, so they are not restored if the
        /// system recreates the fragment.
        /// </summary>
        public DatePickerDialogFragment(Context context, DateTime date, DatePickerDialog.IOnDateSetListener listener)
        {
            _context = context;
            _date = date;
            _listener = listener;
        }

        public override Dialog OnCreateDialog(Bundle savedState)
        {
            // Android's DatePickerDialog counts months from 0, while DateTime.Month runs 1 to 12,
            // so subtracting one turns March (3) into 2.
            var dialog = new DatePickerDialog(_context, _listener, _date.Year, _date.Month - 1, _date.Day);
            return dialog;
        }
    }
}
