// Example: a Monday-Friday 9:00-17:00 calendar with Christmas Day as a yearly exception date;
// prints the due date of a 20-hour job and the working time of two weeks.
using System;
using MqWrkHrs;

namespace MqWrkHrsExample
{
    class Program
    {
        static void Main()
        {
            CMqWrkCalendar objCalendar = new CMqWrkCalendar();
            objCalendar.AddExceptionDate(MqSDate.ALL_YEARS, 12, 25);
            CMqWrkHrs objWrkHrs = new CMqWrkHrs();

            DateTime dtStart = new DateTime(2026, 12, 23, 14, 0, 0);
            Console.WriteLine("Due date:        " + objWrkHrs.AddWorkingHours(dtStart, 20, objCalendar).ToString("ddd yyyy-MM-dd HH:mm") + " for 20 h from " + dtStart.ToString("ddd yyyy-MM-dd HH:mm"));

            DateTime dtBegin = new DateTime(2026, 12, 21, 9, 0, 0);
            DateTime dtEnd = new DateTime(2027, 1, 1, 17, 0, 0);
            Console.WriteLine("Hours per week:  " + objCalendar.TotalWorkingHrsPerWeek());
            Console.WriteLine("Working time:    " + objWrkHrs.CalculateWorkingTime(dtBegin, dtEnd, objCalendar) + " h from " + dtBegin.ToString("ddd yyyy-MM-dd HH:mm") + " to " + dtEnd.ToString("ddd yyyy-MM-dd HH:mm"));

            int lngSeconds = 20 * 3600 + 30 * 60;
            Console.WriteLine("As a time string: " + objWrkHrs.TimeString_Renamed(ref lngSeconds));
        }
    }
}
