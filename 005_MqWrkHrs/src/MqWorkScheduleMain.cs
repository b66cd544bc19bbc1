using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MqWrkHrs
{
    /// <summary>
    /// Represents a collection of working days
    /// </summary>
    /// <remarks></remarks>
    public class CMqWrkCalendar
    {
        
        #region "   Variable declarations   "
            /// <summary>
            /// The array of MqSDate variables to hold the exception dates
            /// </summary>
            /// <remarks></remarks>
            private MqSDate[] m_ArrExceptionDates;
            /// <summary>
            /// The array of MqWorkingDay for each day of the week
            /// </summary>
            /// <remarks></remarks>
            private MqWorkingDay[] m_ArrWorkingDays;
            /// <summary>
            /// Upper bound of the days-of-week array
            /// </summary>
            private const short ARR_SIZE_DAYS_IN_WEEK = 6;
        #endregion

        #region "   Constructors    "

            /// <summary>
            /// The default schedule is Monday to Friday, 9:00 to 17:00. Saturday and Sunday keep
            /// the default struct, which is not working. There are no exceptions. The array is
            /// indexed by DayOfWeek, so index 0 is Sunday.
            /// </summary>
            public CMqWrkCalendar() {
            m_ArrWorkingDays = new MqWorkingDay[7];
            m_ArrWorkingDays[(int)DayOfWeek.Monday].IsWorking = true;
            m_ArrWorkingDays[(int)DayOfWeek.Monday].StartTime0 = new DateTime(1, 1, 1, 9, 0, 0);
            m_ArrWorkingDays[(int)DayOfWeek.Monday].EndTime0 = new DateTime(1, 1, 1, 17, 0, 0);

            // Struct assignment copies Monday's values, so later changes to one weekday leave the
            // others as they are.
            m_ArrWorkingDays[(int)DayOfWeek.Tuesday] = m_ArrWorkingDays[(int)DayOfWeek.Monday];
            m_ArrWorkingDays[(int)DayOfWeek.Wednesday] = m_ArrWorkingDays[(int)DayOfWeek.Monday];
            m_ArrWorkingDays[(int)DayOfWeek.Thursday] = m_ArrWorkingDays[(int)DayOfWeek.Monday];
            m_ArrWorkingDays[(int)DayOfWeek.Friday] = m_ArrWorkingDays[(int)DayOfWeek.Monday];

            // The list starts empty rather than null, so callers can loop over Exceptions()
            // without a null check.
            m_ArrExceptionDates = new MqSDate[0];
            }
        #endregion

        #region "   Methods  "
            /// <summary>
            /// Calculates the total working hours per week
            /// </summary>
            /// <returns></returns>
            /// <remarks></remarks>
            public double TotalWorkingHrsPerWeek() {
            double returnValue = default(double);

            // Runs from Sunday (0) through Saturday (6) inclusive. With the defaults this gives 5
            // × 8 = 40 hours.
            for (System.DayOfWeek intDay = System.DayOfWeek.Sunday; (int)intDay <= ARR_SIZE_DAYS_IN_WEEK; intDay++) {
                if (m_ArrWorkingDays[(int)intDay].IsWorking) {
                    returnValue += m_ArrWorkingDays[(int)intDay].TotalWorkingHrs();
                }
            }
            return returnValue;
            }

            /// <summary>
            /// Returns the calendar's own array, so element changes made through it, such as year
            /// resolution and range flags, stay in the calendar.
            /// </summary>
            public MqSDate[] Exceptions() {
                return m_ArrExceptionDates;
            }

            /// <summary>
            /// Appends an exception date; a year of MqSDate.ALL_YEARS makes it a yearly date
            /// </summary>
            /// <param name="intYear"></param>
            /// <param name="intMonth"></param>
            /// <param name="intDay"></param>
            /// <remarks></remarks>
            public void AddExceptionDate(int intYear, int intMonth, int intDay) {
                Array.Resize(ref m_ArrExceptionDates, m_ArrExceptionDates.Length + 1);
                m_ArrExceptionDates[m_ArrExceptionDates.Length - 1] = new MqSDate(intYear, intMonth, intDay);
            }
        #endregion

        #region "   Properties  "

            /// <summary>
            /// Value of working days as an array
            /// </summary>
            /// <value></value>
            /// <returns></returns>
            /// <remarks></remarks>
            public MqWorkingDay[] WorkingDays {
                // Returns the calendar's own array, so WorkingDays[i].IsWorking = false changes
                // the schedule itself.
                get {
                    return m_ArrWorkingDays;
                }
            }
        #endregion
        
    }

    public class CMqWrkHrs
    {

        #region "   Constructor "

            public CMqWrkHrs() {
            }
        #endregion

        #region "   Methods Private "
            /// <summary>
            /// Calculates the working hours between two dates
            /// </summary>
            /// <param name="dtBeginDate"></param>
            /// <param name="dtEndDate"></param>
            /// <param name="objWrkCalendar"></param>
            /// <returns></returns>
            /// <remarks></remarks>
            public double CalculateWorkingTime(DateTime dtBeginDate, DateTime dtEndDate, CMqWrkCalendar objWrkCalendar) {

            double returnValue = default(double);

            // The whole range is counted day by day; each day's exceptions, yearly ones included,
            // are found by IsException, so the calendar is not changed. For example, with the
            // defaults, Monday 9:00 to the following week's Wednesday 17:00 gives 64.
            returnValue = CalcWrkTime_WithDays(dtBeginDate, dtEndDate, objWrkCalendar);

            return returnValue;
        }

        /// <summary>
        /// Converts the number of seconds to hour format (i.e. 7200 seconds = "2:00")
        /// </summary>
        /// <param name="lngSeconds"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public object TimeString_Renamed(ref int lngSeconds)
            {
                int hours = 0;
                int mins = 0;

            // For example, 7260 seconds gives hours 2 and minutes 121 − 120 = 1, so the result is
            // "2:01". Minutes below 10 get a leading zero, seconds are dropped, and the result is
            // a string held in an object.
            int seconds = lngSeconds;
            hours = seconds / 3600;
            mins = seconds / 60 - hours * 60;
            seconds = (lngSeconds % 60);

            if (seconds == 60) {
                mins += 1;
                seconds = 0;
            }

            if (mins == 60) {
                mins = 0;
                hours += 1;
            }

            if (mins >= 10) {
                return hours.ToString() + ":" + mins.ToString();
            } else {
                return hours.ToString() + ":0" + mins.ToString();
            }

        }
        #endregion

        #region "      Calculations     "
            /// <summary>
            /// Calculates the working time in days and parts of days
            /// </summary>
            /// <param name="dtBeginDate"></param>
            /// <param name="dtEndDate"></param>
            /// <param name="dtLastDate"></param>
            /// <param name="objWrkCalendar"></param>
            /// <returns></returns>
            /// <remarks></remarks>
            private double CalcWrkTime_WholeWeeks(DateTime dtBeginDate, DateTime dtEndDate, ref DateTime dtLastDate, CMqWrkCalendar objWrkCalendar) {
            double returnValue = default(double);

            // Weekday in DateDiff counts whole 7-day periods, so 16 days gives 2.
            int intNumValidWeeks = GetValidWeeksInDateRange(dtBeginDate, dtEndDate, out dtLastDate);

            // Only exceptions from the begin date to dtLastDate are counted here. Tail days are
            // excluded later by IsException.
            double dblHrsToSubtractForExceptions = GetExceptionHoursInDateRange(dtBeginDate, dtLastDate, objWrkCalendar);

            // Whole-week hours minus exception hours. For example, 2 weeks × 40 = 80, and one
            // exception on a Wednesday leaves 72.
            dblHrsToSubtractForExceptions = intNumValidWeeks * objWrkCalendar.TotalWorkingHrsPerWeek() - dblHrsToSubtractForExceptions;

            returnValue = dblHrsToSubtractForExceptions;

            return returnValue;

            }

            /// <summary>
            /// Resolves the year for exception dates for which year is not provided and it is not
            ///     a repeated exception date such as Christmas day
            /// </summary>
            /// <param name="dtBeginDate"></param>
            /// <param name="dtEndDate"></param>
            /// <param name="objWrkCalendar"></param>
            /// <remarks></remarks>
            private void ResolveExceptionDatesInDateRange(DateTime dtBeginDate, DateTime dtEndDate, CMqWrkCalendar objWrkCalendar) {

            // This is null when dtEndDate's year is before dtBeginDate's. Any ALL_YEARS entry
            // would then fail at arrYears[0], so the end year must not precede the begin year.
            int[] arrYears = GetYearsArrayInDateRange(dtBeginDate, dtEndDate);

            int idx = default(int);

            for (idx = 0; idx <= (objWrkCalendar.Exceptions().Length - 1); idx++) {
                if (objWrkCalendar.Exceptions()[idx].Year == MqSDate.ALL_YEARS) {

                    // The recurring entry is rewritten in place to the first year of the range,
                    // and each later year gets its own added entry. For a range from year Y to
                    // Y+2, the entry becomes year Y and entries for Y+1 and Y+2 are added. On
                    // later calls it counts as a fixed date, even if the new range covers other
                    // years.
                    objWrkCalendar.Exceptions()[idx].Year = arrYears[0];

                    int intIter = default(int);

                    for (intIter = 1; intIter <= (arrYears.Length - 1); intIter++) {
                        objWrkCalendar.AddExceptionDate(arrYears[intIter], objWrkCalendar.Exceptions()[idx].Month, objWrkCalendar.Exceptions()[idx].Day);
                    }
                }
            }

        }
            /// <summary>
            /// Returns an integer array of the years between the 2 dates
            /// </summary>
            /// <param name="dtBeginDate"></param>
            /// <param name="dtEndDate"></param>
            /// <returns></returns>
            /// <remarks></remarks>
            private int[] GetYearsArrayInDateRange(DateTime dtBeginDate, DateTime dtEndDate) {

            int[] returnValue = null;

            int iterYear = default(int);
            int intBeginYear = dtBeginDate.Year;
            int intEndYear = dtEndDate.Year;
            int intUbound = default(int);

            // For years Y to Y+2, intUbound is 2 and the result is {Y, Y+1, Y+2}. A negative
            // intUbound returns null.
            intUbound = intEndYear - intBeginYear;
            if ((intUbound >= 0)) {
                returnValue = new int[intUbound + 1];

                returnValue[0] = intBeginYear;
                if (intUbound > 0) {
                    for (iterYear = 1; iterYear <= intUbound; iterYear++) {
                        ++intBeginYear;
                        returnValue[iterYear] = intBeginYear;
                    }
                }
            }

            return returnValue;

        }

            /// <summary>
            /// Returns the number of hours that are exceptions within the date range
            /// </summary>
            /// <param name="dtBeginDate"></param>
            /// <param name="dtEndDate"></param>
            /// <param name="objWrkCalendar"></param>
            /// <returns></returns>
            /// <remarks></remarks>
            private double GetExceptionHoursInDateRange(DateTime dtBeginDate, DateTime dtEndDate, CMqWrkCalendar objWrkCalendar) {

            MqSDate[] objExceptions = objWrkCalendar.Exceptions();
            double returnValue = 0.0d;

            DateTime dtTempDate = default(DateTime);

            int idx = default(int);

            for (idx = 0; idx <= (objExceptions.Length - 1); idx++) {

                // The entry's own year is used, so this relies on ResolveExceptionDatesInDateRange
                // having replaced ALL_YEARS beforehand.
                dtTempDate = objExceptions[idx].ToDateTime(objExceptions[idx].Year);
                // Both ends are inclusive. The exception date is at midnight, so an exception on
                // the begin date counts only when dtBeginDate is itself midnight.
                if ((DateTime.Compare(dtTempDate, dtBeginDate) >= 0 && DateTime.Compare(dtTempDate, dtEndDate) <= 0)) {
                    //It is within the date range; if it falls on a working day, add it in

                    //Get the working day it is on to determine if it is a working day
                    MqWorkingDay objTempWorkingDay = objWrkCalendar.WorkingDays[(int)(dtTempDate.DayOfWeek)];

                    if ((objTempWorkingDay.IsWorking)) {
                        objExceptions[idx].SetInDateRange(true);
                        // The whole scheduled hours of that weekday are subtracted. Duplicate
                        // entries for one date are each counted.
                        returnValue += objTempWorkingDay.TotalWorkingHrs();
                    } else {
                        objExceptions[idx].SetInDateRange(false);
                    }
                } else {
                    objExceptions[idx].SetInDateRange(false);
                }
            }

            return returnValue;

        }

            /// <summary>
            /// Returns the number of whole weeks in this date range
            /// </summary>
            /// <param name="dtBeginDate"></param>
            /// <param name="dtEndDate"></param>
            /// <param name="dtLastDate"></param>
            /// <returns></returns>
            /// <remarks></remarks>
            private int GetValidWeeksInDateRange(DateTime dtBeginDate, DateTime dtEndDate, out DateTime dtLastDate) {

            DateTime dtTempBeginDate = default(DateTime);
            int intNumValidWeeks = default(int);
            int returnValue = default(int);

            dtTempBeginDate = dtBeginDate;

            //Start from the beginning all the way until the date is less than a week away from the ending date
            intNumValidWeeks = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Weekday, dtTempBeginDate, dtEndDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));

            // Adds 7 days per week and keeps dtBeginDate's time of day.
            dtLastDate = DateAndTime.DateAdd(DateInterval.WeekOfYear, intNumValidWeeks, dtTempBeginDate);

            returnValue = intNumValidWeeks;
            return returnValue;
        }
        #endregion

        #region "   Calculation for days in-between "
            /// <summary>
            /// Calculates the time in between the last whole week and the ending date
            /// </summary>
            /// <param name="dtBeginDate"></param>
            /// <param name="dtEndDate"></param>
            /// <param name="objWrkCalendar"></param>
            /// <returns></returns>
            /// <remarks></remarks>
            private double CalcWrkTime_WithDays(DateTime dtBeginDate, DateTime dtEndDate, CMqWrkCalendar objWrkCalendar) {

            double returnValue = default(double);

            double dblTotalHrsInPartialWeeks = 0.0d;
            DateTime dtActualWrkBeginTime = default(DateTime);
            DateTime dtActualWrkEndTime = default(DateTime);

            // Each pass covers one calendar day. Only the first day uses the given time of day,
            // because later days start at midnight. The result is 0 when begin is not before end.
            while (DateTime.Compare(dtBeginDate, dtEndDate) < 0) {
                dblTotalHrsInPartialWeeks += GetWrkTimeOnDay(dtBeginDate, dtEndDate, out dtActualWrkBeginTime, out dtActualWrkEndTime, objWrkCalendar);
                dtBeginDate = dtBeginDate.Date.AddDays(1);
            }
            returnValue = dblTotalHrsInPartialWeeks;

            return returnValue;

        }
        /// <summary>
        /// Calculates the working hours on a day passed in, and returns that for the caller
        /// </summary>
        /// <param name="dtBeginDate"></param>
        /// <param name="dtEndDate"></param>
        /// <param name="dtActualWrkBeginTime"></param>
        /// <param name="dtActualWrkEndTime"></param>
        /// <param name="objWrkCalendar"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private double GetWrkTimeOnDay(DateTime dtBeginDate, DateTime dtEndDate, out DateTime dtActualWrkBeginTime, out DateTime dtActualWrkEndTime, CMqWrkCalendar objWrkCalendar) {

            double returnValue = 0.0d;

            dtActualWrkBeginTime = default(DateTime);
            dtActualWrkEndTime = default(DateTime);

            MqWorkingDay objWorkingDay = objWrkCalendar.WorkingDays[(int)(dtBeginDate.DayOfWeek)];

            // A day on the exception list contributes nothing.
            if (objWorkingDay.IsWorking && (!IsException(dtBeginDate, objWrkCalendar))) {

                // Work starts at the actual moment only when it is later than the scheduled start.
                // Otherwise the scheduled start is used.
                if ((dtBeginDate.TimeOfDay.CompareTo(objWorkingDay.StartTime0.TimeOfDay) > 0)) { //It is a working day and the day itself is not an exception
                    dtActualWrkBeginTime = dtBeginDate;
                } else {
                    dtActualWrkBeginTime = dtBeginDate.Date.Add(objWorkingDay.StartTime0.TimeOfDay);
                }

                // Only on the final date can dtEndDate cut the day short, and only if it falls
                // before the scheduled end.
                if ((System.DateTime.Compare(dtBeginDate.Date, dtEndDate.Date) == 0 && dtEndDate.TimeOfDay.CompareTo(objWorkingDay.EndTime0.TimeOfDay) < 0)) {
                    dtActualWrkEndTime = dtEndDate;
                } else {
                    dtActualWrkEndTime = dtBeginDate.Date.Add(objWorkingDay.EndTime0.TimeOfDay);
                }

                // Only times of day are compared, and a span of zero or less counts as 0. For
                // example, starting Monday 15:30 with 9:00 to 17:00 gives 1.5.
                TimeSpan tmSpn = dtActualWrkEndTime.TimeOfDay.Subtract(dtActualWrkBeginTime.TimeOfDay);
                if (tmSpn.TotalHours > 0) {
                    returnValue = tmSpn.TotalHours;
                }

            }

            return returnValue;
        }
        /// <summary>
        /// Is this date an exception? Checks the exceptions array contained in this object
        ///     to determine if the date is in the collection.
        /// </summary>
        /// <param name="dtDateToVerify"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool IsException(DateTime dtDateToVerify, CMqWrkCalendar objWrkCalendar) {
            bool returnValue = false;
            int index = default(int);

            MqSDate objDateToVerifyWithExactYear = new MqSDate(dtDateToVerify.Year, dtDateToVerify.Month, dtDateToVerify.Day);
            // Array.IndexOf compares structs field by field, including the private range flag, and
            // this probe's flag is false.
            index = Array.IndexOf(objWrkCalendar.Exceptions(), objDateToVerifyWithExactYear);
            if (index >= 0) {
                returnValue = true;
            }

            // A recurring entry is tried only if no exact-year entry matched. AddWorkingHours
            // never resolves years, so this lookup is where its recurring exceptions are found.
            if (!returnValue) {
                objDateToVerifyWithExactYear.Year = MqSDate.ALL_YEARS;

                index = Array.IndexOf(objWrkCalendar.Exceptions(), objDateToVerifyWithExactYear);

                if (index >= 0) {
                    returnValue = true;
                }
            }

            return returnValue;

        }
        #endregion

        #region "   Add the hours    "
            /// <summary>
            /// Adds the working hours to the begin date, or subtracts them when the value is negative
            /// </summary>
            /// <param name="dtBeginDate"></param>
            /// <param name="dblHrsToSubtract"></param>
            /// <remarks></remarks>
            public DateTime AddWorkingHours(DateTime dtBeginDate, double dblHrsToSubtract, CMqWrkCalendar objWrkCalendar) {

            DateTime returnValue = default(DateTime);

            // Zero returns the input unchanged. A negative value moves backward by its absolute
            // value.
            if (dblHrsToSubtract > 0d) {
                returnValue = AddWrkHrs(dtBeginDate, dblHrsToSubtract, objWrkCalendar);
            } else if (dblHrsToSubtract < 0d) {
                returnValue = SubtractWrkHrs(dtBeginDate, -dblHrsToSubtract, objWrkCalendar);
            } else {
                returnValue = dtBeginDate;
            }

            return returnValue;

        }
        /// <summary>
        /// Adds the working hours to the begin hours passed in
        /// </summary>
        /// <param name="dtBeginDate"></param>
        /// <param name="dblHrsToAdd"></param>
        /// <param name="objWrkCalendar"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private DateTime AddWrkHrs(DateTime dtBeginDate, double dblHrsToAdd, CMqWrkCalendar objWrkCalendar) {

            DateTime returnValue = default(DateTime);
            double dblTempHrs = default(double);
            DateTime dtTempActualWrkBeginTime = default(DateTime);
            DateTime dtTempActualWrkEndTime = default(DateTime);
            DateTime dtActualWrkEndTime = default(DateTime);

            if (dblHrsToAdd > 0d) {
                while (dblHrsToAdd > 0d) {
                    // The window end is a day later, so it is always on another date and each pass
                    // runs to that day's scheduled end. The schedule needs at least one working
                    // day with positive hours, or this loop never ends.
                    dblTempHrs = GetWrkTimeOnDay(dtBeginDate, dtBeginDate.AddDays(1), out dtTempActualWrkBeginTime, out dtTempActualWrkEndTime, objWrkCalendar);

                    if (dblTempHrs >= dblHrsToAdd) {
                        // The result falls inside the day's hours. For example, Monday 16:00 plus
                        // 3 h: Monday yields 1, then Tuesday 9:00 + 2 gives 11:00. An exact fit
                        // ends at the scheduled end rather than moving to the next day.
                        dtActualWrkEndTime = dtTempActualWrkBeginTime.AddHours(dblHrsToAdd);
                        dblHrsToAdd = 0;
                    } else {
                        dblHrsToAdd -= dblTempHrs; //Sub-tract and loop back around
                        dtBeginDate = dtBeginDate.Date.AddDays(1);
                    }
                }
            }

            returnValue = dtActualWrkEndTime;
            return returnValue;

        }
        /// <summary>
        /// Subtracts the working hours from the date passed in (obviously starting from the back)
        /// </summary>
        /// <param name="dtBeginDate"></param>
        /// <param name="dblHrsToSubtract"></param>
        /// <param name="objWrkCalendar"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private DateTime SubtractWrkHrs(DateTime dtBeginDate, double dblHrsToSubtract, CMqWrkCalendar objWrkCalendar) {

            double dblTempHrs = default(double);
            DateTime dtTempActualWrkBeginTime = default(DateTime);
            DateTime dtTempActualWrkEndTime = default(DateTime);
            DateTime dtActualWrkBeginTime = default(DateTime);

            if (dblHrsToSubtract != 0) {
                while (dblHrsToSubtract > 0d) {
                    // The window runs from midnight to the current moment, so it ends at that
                    // moment or at the scheduled end, whichever is earlier.
                    dblTempHrs = GetWrkTimeOnDay(dtBeginDate.Date, dtBeginDate, out dtTempActualWrkBeginTime, out dtTempActualWrkEndTime, objWrkCalendar);

                    if (dblTempHrs >= dblHrsToSubtract) {
                        // Counts back from the window's end. For example, Tuesday 10:00 minus 3 h:
                        // Tuesday yields 1, then Monday 17:00 − 2 gives 15:00.
                        dtActualWrkBeginTime = dtTempActualWrkEndTime.AddHours(-dblHrsToSubtract);
                        dblHrsToSubtract = 0;
                    } else {
                        dblHrsToSubtract -= dblTempHrs; //Sub-tract and loop back around
                        // One minute before midnight lands late on the previous day, so that day's
                        // whole scheduled hours fall inside the next window.
                        dtBeginDate = dtBeginDate.Date.AddMinutes(-1);
                    }
                }
            }

            return dtActualWrkBeginTime;

        }
        #endregion
        #region "   Distinct days in date range calculations  "
            /// <summary>
            /// Determine the days between begin date and end date that are not Saturday and Sunday
            /// </summary>
            /// <param name="dtBeginDate"></param>
            /// <param name="dtEndDate"></param>
            /// <param name="dtLastDate"></param>
            /// <returns></returns>
            /// <remarks></remarks>
            private object GetValidDaysInDateRange(DateTime dtBeginDate, DateTime dtEndDate, out DateTime dtLastDate) {

            DateTime dtTempBeginDate = default(DateTime);

            int returnValue = 0;
            object[] arrInvalids = {
                    FirstDayOfWeek.Saturday,
                    FirstDayOfWeek.Sunday
                };

            dtTempBeginDate = dtBeginDate;
            while (DateAndTime.DateDiff(DateInterval.Day, dtTempBeginDate, dtEndDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) >= 1) {
                if (Array.BinarySearch(arrInvalids, DateAndTime.DatePart(DateInterval.Weekday, dtTempBeginDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)) < 0) {
                    returnValue += 1;
                }
                dtTempBeginDate = DateAndTime.DateAdd(DateInterval.Day, 1, dtTempBeginDate);
            }
            dtLastDate = dtTempBeginDate;

            return returnValue;
        }
        #endregion
        
    }
}
