using System;
using Microsoft.VisualBasic;

namespace MqWrkHrs
{
    /// <summary>
    /// Represents a working day (start and end time and if the day is active)
    /// </summary>
    /// <remarks></remarks>
    public struct MqWorkingDay
    {
        #region "   Variable declarations   "
            /// <summary>
            /// The actual working start time for the working day
            /// </summary>
            /// <remarks></remarks>
            private DateTime m_dtStartTime0;
            /// <summary>
            /// The actual working end time for the working day
            /// </summary>
            /// <remarks></remarks>
            private DateTime m_dtEndTime0;
            /// <summary>
            /// Is this a working day?
            /// </summary>
            /// <remarks></remarks>
            public bool IsWorking;
            /// <summary>
            /// The total working hours for the work day
            /// </summary>
            /// <remarks></remarks>
            private double m_dblTotalWorkingHrs;
        #endregion

        #region "   Methods   "
            /// <summary>
            /// Caches the span on first use. A zero cache means "not yet computed", so a day whose
            /// start equals its end is recomputed on every call and still returns zero. Full
            /// DateTime values are subtracted, so start and end should share the same date part.
            /// For example, 9:00 to 17:00 on 1/1/1 gives 8.
            /// </summary>
            public double TotalWorkingHrs() {
                if (m_dblTotalWorkingHrs == 0) {
                    m_dblTotalWorkingHrs = m_dtEndTime0.Subtract(m_dtStartTime0).TotalHours;
                }
                return m_dblTotalWorkingHrs;
            }
        #endregion

        #region "   Properties  "
            /// <summary>
            /// The actual working start time for the working day
            /// </summary>
            /// <value></value>
            /// <returns></returns>
            /// <remarks></remarks>
            public DateTime StartTime0 {
            get {return m_dtStartTime0 ; }
            // Both setters clear the cache so the next TotalWorkingHrs call uses the new times.
            set { m_dtStartTime0 = value; m_dblTotalWorkingHrs = 0; }
            }
            
            /// <summary>
            /// The actual working end time for the working day
            /// </summary>
            /// <value></value>
            /// <returns></returns>
            /// <remarks></remarks>
            public DateTime EndTime0 {
            get {return m_dtEndTime0 ; }
            set { m_dtEndTime0 = value; m_dblTotalWorkingHrs = 0; }
            }
        #endregion
        
    }

    /// <summary>
    /// Represents a date variable, without a time limit or without a year earmark.
    /// If the Year is not specified, then the date represents a general yearly date (i.e. for company's anniversary)
    /// </summary>
    /// <remarks></remarks>
    public struct MqSDate
    {
        
        #region "   Declarations    "
        /// <summary>
        /// The constant that represents all years in the variable Year
        /// </summary>
        /// <remarks></remarks>
        public const int ALL_YEARS = 0;
        /// <summary>
        /// The Year part of the date
        /// </summary>
        /// <remarks></remarks>
        public int Year;
        /// <summary>
        /// The Month part of the date
        /// </summary>
        /// <remarks></remarks>
        public int Month;
        /// <summary>
        /// The Day part of the date
        /// </summary>
        /// <remarks></remarks>
        public int Day;
        /// <summary>
        /// A state flag for methods that operate on an array of MqSDate, and this variable is set by methods
        ///     but not read by it
        /// </summary>
        /// <remarks></remarks>
        private bool m_blnIsInDateRange;
        #endregion

        #region "   Methods (Public)    "
            /// <summary>
            /// Accessor method for the private flag variable
            /// </summary>
            /// <returns></returns>
            /// <remarks></remarks>
            public bool IsInDateRange()
            {
                return m_blnIsInDateRange;
            }
            /// <summary>
            /// Mutator method for the private flag variable
            /// </summary>
            /// <param name="blnIsInDateRange"></param>
            /// <remarks></remarks>
            public void SetInDateRange(bool blnIsInDateRange)
            {
                // MqSDate is a struct, so this changes only the instance it is called on. A call
                // through an array element updates the stored entry, but a call on a copy does
                // not.
                m_blnIsInDateRange = blnIsInDateRange;
            }

            /// <summary>
            /// Compares this date to a Date type date.
            /// </summary>
            /// <param name="dtDate"></param>
            /// <returns></returns>
            /// <remarks></remarks>
            public int CompareTo(DateTime dtDate)
            {
                int returnValue = default(int);

                // An ALL_YEARS entry takes dtDate's year, so a recurring date is compared within
                // that year. Only the date is compared, because dtDate's time of day is stripped
                // next.
                DateTime dtThisDate = this.ToDateTime(dtDate.Year);
                dtDate = dtDate.Subtract(dtDate.TimeOfDay);
                returnValue = dtThisDate.CompareTo(dtDate);

                return returnValue;
            }
            /// <summary>
            /// Change this MqSDate to a DateTime with the specified year
            /// </summary>
            /// <param name="intDefaultYear"></param>
            /// <returns></returns>
            /// <remarks></remarks>
            public DateTime ToDateTime(int intDefaultYear)
            {
                DateTime returnValue = default(DateTime);
                int intYear = this.Year;

                if (this.Year == ALL_YEARS) {
                    intYear = intDefaultYear;
                }
                // Throws ArgumentOutOfRangeException when the parts do not form a valid date in
                // intYear. Examples are Month 2 and Day 29 in a non-leap year, or a year of 0
                // passed for an ALL_YEARS entry.
                returnValue = new DateTime(intYear, this.Month, this.Day);
                return returnValue;
            }
        #endregion

        #region "   Constructors    "
            /// <summary>
            /// Constructs the object with the year, month, day passed in
            /// </summary>
            /// <param name="intYear"></param>
            /// <param name="intMonth"></param>
            /// <param name="intDay"></param>
            /// <remarks></remarks>
            public MqSDate(int intYear, int intMonth, int intDay)
            {
                // A struct constructor must assign every field, so this starts the private range
                // flag at false.
                this = default(MqSDate);
                Year = intYear;
                Month = intMonth;
                Day = intDay;
            }
        #endregion
        
    }
}
