/*
 * Tests for the date helpers in Utility: text formatting, period starts and ends, the April-based
 * financial year, stepping by an interval, whole-unit differences and month names. Expected dates
 * are built through D, so they carry no time of day except where a time is given on purpose.
 */
using System;
using Common;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// Date text, date arithmetic and month names.
    /// </summary>
    public class DateTests
    {
        /// <summary>
        /// Midnight of the given day, so results from date-only helpers compare exactly.
        /// </summary>
        static DateTime D(int year, int month, int day)
        {
            return new DateTime(year, month, day);
        }

        [Fact]
        public void CleanDateWritesYearMonthDay()
        {
            // The text is parsed and written back as year/month/day with no leading zeros and with
            // the time dropped. Empty text gives empty text.
            Assert.Equal("2026/3/5", Utility.CleanDate("2026-03-05 14:07"));
            Assert.Equal("", Utility.CleanDate(string.Empty));
            Assert.Equal("2026/3/5", Utility.CleanDate(D(2026, 3, 5)));
            // The nullable overload writes a value the same way as the DateTime overload and gives
            // an empty string for null.
            Assert.Equal("2026/3/5", Utility.CleanDate((DateTime?)D(2026, 3, 5)));
            Assert.Equal("", Utility.CleanDate((DateTime?)null));
            // CleanDateTime keeps the time without leading zeros on hour, minute or second, but
            // the milliseconds keep all three digits.
            Assert.Equal("2026/3/5 14:7:9.250", Utility.CleanDateTime("2026-03-05 14:07:09.250"));
        }

        [Fact]
        public void DmyFormatsReadTheTextInTheConfiguredCulture()
        {
            // The order of the parts is kept and only the leading zeros are dropped, in both the
            // date-only and the date-time form.
            Assert.Equal("5/3/2026", Utility.setDMYdtFormat("05/03/2026"));
            Assert.Equal("5/3/2026 14:7:9", Utility.setDMYdttimeFormat("05/03/2026 14:07:09"));
        }

        [Fact]
        public void PeriodStartsAndEnds()
        {
            Assert.Equal(D(2026, 1, 1), Utility.getClYrStartDt(D(2026, 8, 15)));
            Assert.Equal(D(2026, 8, 1), Utility.getMonthStartDt(D(2026, 8, 15)));
            // In a leap year, February ends on the 29th.
            Assert.Equal(D(2028, 2, 29), Utility.getMonthEndDt(D(2028, 2, 10)));
            // getNextCalendarQuarter returns the end of the quarter that holds the date, so a
            // February date gives March 31.
            Assert.Equal(D(2026, 3, 31), Utility.getNextCalendarQuarter(D(2026, 2, 10)));
            // A date already on a quarter end moves to the end of the next quarter, not to itself.
            Assert.Equal(D(2026, 6, 30), Utility.getNextCalendarQuarter(D(2026, 3, 31)));
            // From the year's last quarter end, it rolls into the following year.
            Assert.Equal(D(2027, 3, 31), Utility.getNextCalendarQuarter(D(2026, 12, 31)));
            // getLastCalendarQuarter gives the end of the quarter before the one that holds the
            // date.
            Assert.Equal(D(2026, 3, 31), Utility.getLastCalendarQuarter(D(2026, 5, 15)));
            Assert.True(Utility.isMonthEndDate(D(2026, 2, 28)));
            // The 28th counts as a month end only when that February has 28 days.
            Assert.False(Utility.isMonthEndDate(D(2028, 2, 28)));
        }

        [Fact]
        public void FinancialYearStartsInApril()
        {
            // The year starts on April 1, so March 31 belongs to the year that began the April
            // before. The start text pads month and day with zeros; the end text below does not.
            Assert.Equal("2025/04/01", Utility.getFinancialStartDt("2026-03-31"));
            Assert.Equal("2026/04/01", Utility.getFinancialStartDt("2026-04-01"));
            Assert.Equal("2026/3/31", Utility.getFinancialEndDt("2026-03-31"));
            Assert.Equal("2027/3/31", Utility.getFinancialEndDt("2026-04-01"));
        }

        [Fact]
        public void IntervalsStepByYearsMonthsOrDays()
        {
            // The third argument picks the unit: 0 steps years, 1 months and 2 days. Two years on
            // from January 31 keeps the 31st.
            Assert.Equal(D(2028, 1, 31), Utility.getNextInterwalDate(D(2026, 1, 31), 2, 0));
            // A one-month step into a shorter month clamps to that month's last day: January 31
            // gives February 28 in a non-leap year.
            Assert.Equal(D(2026, 2, 28), Utility.getNextInterwalDate(D(2026, 1, 31), 1, 1));
            // Ten days from January 31 cross into February and give the 10th.
            Assert.Equal(D(2026, 2, 10), Utility.getNextInterwalDate(D(2026, 1, 31), 10, 2));
            // getMaxDate returns the last step from the start that does not pass the end. Monthly
            // steps from the 15th stop at December 15, because the next step would pass December
            // 31.
            Assert.Equal(D(2026, 12, 15), Utility.getMaxDate(D(2026, 1, 15), D(2026, 12, 31), 1, 1));
            // In getMaxDate the unit comes before the step, the reverse of getNextInterwalDate.
            // Unit 0 with step 2 goes from 2023 to 2025, since 2027 would pass the end.
            Assert.Equal(D(2025, 1, 15), Utility.getMaxDate(D(2023, 1, 15), D(2026, 1, 14), 0, 2));
            // Unit 2 with step 10 walks days 1, 11 and 21; day 31 would pass the 25th.
            Assert.Equal(D(2026, 1, 21), Utility.getMaxDate(D(2026, 1, 1), D(2026, 1, 25), 2, 10));
        }

        [Fact]
        public void DifferencesCountWholeMonthsDaysAndYears()
        {
            // Only whole months count: from the 31st, March 30 has not completed a second month,
            // so the result is 1.
            Assert.Equal(1, Utility.monthDifference(D(2026, 1, 31), D(2026, 3, 30)));
            Assert.Equal(1, Utility.monthDifference(D(2026, 1, 15), D(2026, 2, 20)));
            // Less than a whole month gives 0, even across a month boundary.
            Assert.Equal(0, Utility.monthDifference(D(2026, 1, 31), D(2026, 2, 27)));
            // The rounding variant counts leftover days as one more month: two months and five
            // days give 3, while exactly two months give 2.
            Assert.Equal(3, Utility.monthDifferenceDayRoundToMonth(D(2026, 1, 15), D(2026, 3, 20)));
            Assert.Equal(2, Utility.monthDifferenceDayRoundToMonth(D(2026, 1, 15), D(2026, 3, 15)));
            // Calendar days are counted: 31 in January, 28 in February and 14 more give 73.
            Assert.Equal(73, Utility.dayDifference(D(2026, 1, 1), D(2026, 3, 15)));
            // Only the dates count, so two hours across midnight make one day.
            Assert.Equal(1, Utility.dayDifference(new DateTime(2026, 1, 1, 23, 0, 0), new DateTime(2026, 1, 2, 1, 0, 0)));
            // Whole years are counted, so one day short of the eleventh anniversary gives 10.
            Assert.Equal(10, Utility.yearDifference(D(2015, 6, 1), D(2026, 5, 31)));
            Assert.Equal(0, Utility.yearDifference(D(2026, 1, 1), D(2026, 12, 31)));
            // The range check includes the end date.
            Assert.True(Utility.validateDtBelongsFromToDate(D(2026, 1, 1), D(2026, 1, 31), D(2026, 1, 31)));
            Assert.False(Utility.validateDtBelongsFromToDate(D(2026, 1, 1), D(2026, 1, 31), D(2026, 2, 1)));
        }

        [Fact]
        public void MonthNamesInEnglishAndKannada()
        {
            Assert.Equal("January", Utility.getMonthFullName(1));
            Assert.Equal("December", Utility.getMonthFullName(12));
            // Month numbers outside 1 to 12 give an empty string.
            Assert.Equal("", Utility.getMonthFullName(13));
            // The Kannada forms are compared as exact strings, so the encoding this source file is
            // saved in matters to the test. Zero gives an empty string here too.
            Assert.Equal("d£ÀªÀj", Utility.getMonthFullNameK(1));
            Assert.Equal("zÀ±ÀA§gÀ", Utility.getMonthFullNameK(12));
            Assert.Equal("", Utility.getMonthFullNameK(0));
        }
    }
}
