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
        /// The system recreates the fragment through this constructor. The date then comes from
        /// the arguments, the context from the activity and the listener from the target fragment.
        /// </summary>
        public DatePickerDialogFragment()
        {
        }

        public DatePickerDialogFragment(Context context, DateTime date, DatePickerDialog.IOnDateSetListener listener)
        {
            _context = context;
            _date = date;
            _listener = listener;
            Arguments = new Bundle();
            Arguments.PutLong("date", date.Ticks);
        }

        public override Dialog OnCreateDialog(Bundle savedState)
        {
            _date = new DateTime(Arguments.GetLong("date"));
            // Android's DatePickerDialog counts months from 0, while DateTime.Month runs 1 to 12,
            // so subtracting one turns March (3) into 2.
            var dialog = new DatePickerDialog(_context ?? Activity, _listener ?? TargetFragment as DatePickerDialog.IOnDateSetListener, _date.Year, _date.Month - 1, _date.Day);
            return dialog;
        }
    }
}
