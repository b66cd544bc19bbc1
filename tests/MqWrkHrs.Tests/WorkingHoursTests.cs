using System;
using MqWrkHrs;
using Xunit;

namespace MqWrkHrs.Tests
{
    /// <summary>
    /// The default calendar is Monday to Friday, 9:00 to 17:00; 2026-12-14 is a Monday.
    /// </summary>
    public class WorkingHoursTests
    {
        private readonly CMqWrkHrs m_objWrkHrs = new CMqWrkHrs();

        [Fact]
        public void CalculateWorkingTime_CountsEachWorkingDayOfTheRange()
        {
            // Monday 14 to Wednesday 23 December holds 8 working days of 8 hours: 64.
            double dblHours = m_objWrkHrs.CalculateWorkingTime(new DateTime(2026, 12, 14, 9, 0, 0), new DateTime(2026, 12, 23, 17, 0, 0), new CMqWrkCalendar());

            Assert.Equal(64, dblHours);
        }

        [Fact]
        public void CalculateWorkingTime_SubtractsDatedExceptionsOnWorkingDaysOnly()
        {
            CMqWrkCalendar objCalendar = new CMqWrkCalendar();
            objCalendar.AddExceptionDate(2026, 12, 16);
            objCalendar.AddExceptionDate(2026, 12, 19);

            double dblHours = m_objWrkHrs.CalculateWorkingTime(new DateTime(2026, 12, 14, 9, 0, 0), new DateTime(2026, 12, 21, 17, 0, 0), objCalendar);

            // One week (40) less the Wednesday (8); the Saturday costs nothing; Monday adds 8.
            Assert.Equal(40, dblHours);
        }

        [Fact]
        public void CalculateWorkingTime_YearlyExceptionInThePartialWeek()
        {
            CMqWrkCalendar objCalendar = new CMqWrkCalendar();
            // ALL_YEARS makes 25 December a holiday every year. Monday 21 to Friday 25 is 40 less
            // Friday: 32.
            objCalendar.AddExceptionDate(MqSDate.ALL_YEARS, 12, 25);

            double dblHours = m_objWrkHrs.CalculateWorkingTime(new DateTime(2026, 12, 21, 9, 0, 0), new DateTime(2026, 12, 25, 17, 0, 0), objCalendar);

            Assert.Equal(32, dblHours);
            // The calculation leaves the exception yearly rather than fixing it to 2026.
            Assert.Equal(MqSDate.ALL_YEARS, objCalendar.Exceptions()[0].Year);
        }

        [Fact]
        public void CalculateWorkingTime_YearlyExceptionAcrossTwoYearsCountsInEachAndStaysYearly()
        {
            CMqWrkCalendar objCalendar = new CMqWrkCalendar();
            objCalendar.AddExceptionDate(MqSDate.ALL_YEARS, 1, 1);

            double dblHours = m_objWrkHrs.CalculateWorkingTime(new DateTime(2026, 12, 28, 9, 0, 0), new DateTime(2027, 1, 8, 17, 0, 0), objCalendar);

            // A week less Friday 1 January 2027, then Monday to Friday of the next week.
            Assert.Equal(72, dblHours);
            // Even after spanning two years, the one exception is still yearly.
            Assert.Equal(new[] { MqSDate.ALL_YEARS }, Array.ConvertAll(objCalendar.Exceptions(), objDate => objDate.Year));
        }

        [Fact]
        public void CalculateWorkingTime_HolidayOnTheBeginDateOrWholeWeeksAfterItCountsNothing()
        {
            // 2026-03-02 is a Monday.
            CMqWrkCalendar objCalendar = new CMqWrkCalendar();
            objCalendar.AddExceptionDate(2026, 3, 2);
            // The begin date is a holiday, so it counts nothing whether the range starts at 9:00
            // or 12:00. Tuesday to Friday (32) plus Monday 9 March (8) makes 40.
            Assert.Equal(40, m_objWrkHrs.CalculateWorkingTime(new DateTime(2026, 3, 2, 9, 0, 0), new DateTime(2026, 3, 9, 17, 0, 0), objCalendar));
            Assert.Equal(40, m_objWrkHrs.CalculateWorkingTime(new DateTime(2026, 3, 2, 12, 0, 0), new DateTime(2026, 3, 9, 17, 0, 0), objCalendar));

            objCalendar = new CMqWrkCalendar();
            objCalendar.AddExceptionDate(2026, 3, 9);
            // The holiday is now the end Monday. From 12:00 it is 5 hours on the first Monday plus
            // 32, and the end Monday counts nothing: 37.
            Assert.Equal(37, m_objWrkHrs.CalculateWorkingTime(new DateTime(2026, 3, 2, 12, 0, 0), new DateTime(2026, 3, 9, 17, 0, 0), objCalendar));
            // From 9:00 the first Monday gives a full 8: 40.
            Assert.Equal(40, m_objWrkHrs.CalculateWorkingTime(new DateTime(2026, 3, 2, 9, 0, 0), new DateTime(2026, 3, 9, 17, 0, 0), objCalendar));
        }

        [Fact]
        public void OneCalendarReused_KeepsItsHolidaysForLaterYearsAndAddWorkingHours()
        {
            CMqWrkCalendar objCalendar = new CMqWrkCalendar();
            objCalendar.AddExceptionDate(2026, 3, 4);
            objCalendar.AddExceptionDate(MqSDate.ALL_YEARS, 12, 25);

            // Holiday Wednesday 4 March: 40 less 8, plus Monday 9 March: 40.
            Assert.Equal(40, m_objWrkHrs.CalculateWorkingTime(new DateTime(2026, 3, 2, 9, 0, 0), new DateTime(2026, 3, 9, 17, 0, 0), objCalendar));
            // From Tuesday 17:00, 8 hours skip the Wednesday holiday and end Thursday 17:00.
            Assert.Equal(new DateTime(2026, 3, 5, 17, 0, 0), m_objWrkHrs.AddWorkingHours(new DateTime(2026, 3, 3, 17, 0, 0), 8, objCalendar));

            // Monday 21 to Thursday 24 (32), Friday 25 off, Monday 28 to Thursday 31 (32), and
            // Friday 1 January (8): 72. The dated March holiday doesn't affect later years.
            Assert.Equal(72, m_objWrkHrs.CalculateWorkingTime(new DateTime(2026, 12, 21, 9, 0, 0), new DateTime(2027, 1, 1, 17, 0, 0), objCalendar));
            // 18 December 2028 is a Monday and the 25th is a Monday holiday: one full week, 40.
            Assert.Equal(40, m_objWrkHrs.CalculateWorkingTime(new DateTime(2028, 12, 18, 9, 0, 0), new DateTime(2028, 12, 25, 17, 0, 0), objCalendar));
            // From Friday 22 at 17:00 the Monday holiday is skipped, ending Tuesday 26 at 17:00.
            Assert.Equal(new DateTime(2028, 12, 26, 17, 0, 0), m_objWrkHrs.AddWorkingHours(new DateTime(2028, 12, 22, 17, 0, 0), 8, objCalendar));
        }

        [Fact]
        public void AddWorkingHours_AddsSubtractsAndKeepsZero()
        {
            CMqWrkCalendar objCalendar = new CMqWrkCalendar();
            DateTime dtMonday = new DateTime(2026, 12, 14, 16, 0, 0);

            // From Monday 16:00, 1 hour that day and 2 from Tuesday 9:00 end at 11:00. Subtracting
            // 3 from Tuesday 10:00 takes 1 back to 9:00 and 2 from Monday 17:00, giving 15:00.
            Assert.Equal(new DateTime(2026, 12, 15, 11, 0, 0), m_objWrkHrs.AddWorkingHours(dtMonday, 3, objCalendar));
            Assert.Equal(new DateTime(2026, 12, 14, 15, 0, 0), m_objWrkHrs.AddWorkingHours(new DateTime(2026, 12, 15, 10, 0, 0), -3, objCalendar));
            Assert.Equal(dtMonday, m_objWrkHrs.AddWorkingHours(dtMonday, 0, objCalendar));
        }

        [Fact]
        public void AddWorkingHours_CrossesTheWeekendBothWaysAndSkipsExceptions()
        {
            CMqWrkCalendar objCalendar = new CMqWrkCalendar();

            // From Friday 16:00, 1 hour that day and 2 on Monday end at 11:00; going back crosses
            // the weekend the same way.
            Assert.Equal(new DateTime(2026, 12, 21, 11, 0, 0), m_objWrkHrs.AddWorkingHours(new DateTime(2026, 12, 18, 16, 0, 0), 3, objCalendar));
            Assert.Equal(new DateTime(2026, 12, 18, 15, 0, 0), m_objWrkHrs.AddWorkingHours(new DateTime(2026, 12, 21, 10, 0, 0), -3, objCalendar));

            objCalendar.AddExceptionDate(MqSDate.ALL_YEARS, 12, 21);
            // With Monday 21 a holiday the same addition ends on Tuesday.
            Assert.Equal(new DateTime(2026, 12, 22, 11, 0, 0), m_objWrkHrs.AddWorkingHours(new DateTime(2026, 12, 18, 16, 0, 0), 3, objCalendar));
        }

        [Fact]
        public void TimeString_Renamed_GivesHoursAndPaddedMinutes()
        {
            int lngSeconds = 7260;
            int lngTenHours = 36000;

            // The method takes a ref, so locals are passed. 7260 s is 2 h 1 min, "2:01"; 36000 s
            // is "10:00".
            Assert.Equal("2:01", m_objWrkHrs.TimeString_Renamed(ref lngSeconds));
            Assert.Equal("10:00", m_objWrkHrs.TimeString_Renamed(ref lngTenHours));
        }

        [Fact]
        public void TotalWorkingHrsPerWeek_FollowsEditedWorkingDays()
        {
            CMqWrkCalendar objCalendar = new CMqWrkCalendar();
            Assert.Equal(40, objCalendar.TotalWorkingHrsPerWeek());

            // WorkingDays is indexed by DayOfWeek. Friday off (-8) and Saturday 9:00 to 13:00 (+4)
            // give 36.
            objCalendar.WorkingDays[(int)DayOfWeek.Friday].IsWorking = false;
            objCalendar.WorkingDays[(int)DayOfWeek.Saturday].IsWorking = true;
            objCalendar.WorkingDays[(int)DayOfWeek.Saturday].StartTime0 = new DateTime(1, 1, 1, 9, 0, 0);
            objCalendar.WorkingDays[(int)DayOfWeek.Saturday].EndTime0 = new DateTime(1, 1, 1, 13, 0, 0);

            Assert.Equal(36, objCalendar.TotalWorkingHrsPerWeek());
        }
    }
}
