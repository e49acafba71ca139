/*
 * Checks the RenviNix helpers the application builds on. These are the day count per month, the
 * subject–observer registry keyed by class name, CSV reading and writing on HDataSet, and the
 * helper that runs an action on a prepared STA thread.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using RenviNix.ObserverPattern.Observer;
using RenviNix.ObserverPattern.Subject;
using RenviNix.Utils.Data;
using RenviNix.Utils.Date;
using RenviNix.Utils.Thread;
using Xunit;

namespace HealthyHitsuji.Tests
{
    public class RenviNixTests
    {
        class NotifyingSubject : _ASubject
        {
            /// <summary>
            /// Notifies every registered observer with itself as the subject.
            /// </summary>
            public override void doMyRole() { notify(this); }
        }
        class FirstObserver : _IObserver
        {
            public _ASubject notifiedBy_;
            public void doMyRole(_ASubject subject) { notifiedBy_ = subject; }
        }
        class SecondObserver : FirstObserver
        {
        }

        /// <summary>
        /// 1900 is divisible by 100 but not by 400, so February has 28 days. 2000 is divisible by
        /// 400 and has 29. Together the cases pin the full Gregorian leap rule.
        /// </summary>
        [Theory]
        [InlineData(2024, 2, 29)]
        [InlineData(1900, 2, 28)]
        [InlineData(2000, 2, 29)]
        [InlineData(2023, 2, 28)]
        [InlineData(2023, 11, 30)]
        [InlineData(2023, 12, 31)]
        public void getDateCountFollowsMonthAndLeapYear(int year, int month, int expected)
        {
            Assert.Equal(expected, HDateCountUtil.getDateCount(year, month));
        }

        [Fact]
        public void subjectNotifiesEachObserverAndFindsItByClassName()
        {
            var subject = new NotifyingSubject();
            // Runs with no observers registered, which must not throw.
            subject.doMyRole();
            var first = new FirstObserver();
            var second = new SecondObserver();
            subject.addObserver(first);
            subject.addObserver(second);
            // Observers are registered by class name. A second FirstObserver throws
            // ArgumentException, but its subclass SecondObserver has another name and is accepted.
            Assert.Throws<ArgumentException>(() => subject.addObserver(new FirstObserver()));

            subject.doMyRole();

            Assert.Same(subject, first.notifiedBy_);
            Assert.Same(subject, second.notifiedBy_);
            Assert.Same(first, subject.getObserver("FirstObserver"));
            Assert.Same(second, subject.getObserver("SecondObserver"));
            // Looking up a name that was never registered throws NullReferenceException.
            Assert.Throws<NullReferenceException>(() => subject.getObserver("ThirdObserver"));
        }

        [Fact]
        public void readCsvWidensToTheLongestRowInTheGivenEncoding()
        {
            string path = Path.GetTempFileName();
            try
            {
                // The header has three fields and the second row has five. The table widens to
                // five columns, and the header row's missing cells are DBNull.
                File.WriteAllLines(path, new[] { "日付,朝食,メモ", "1,2,3,4,5" }, Encoding.GetEncoding("shift_jis"));
                var dataSet = new HDataSet();
                dataSet.readCsv(path, ',', "shift_jis");

                // Tables that readCsv adds are named by count, so the first read into this data
                // set is "0".
                DataTable table = dataSet.Tables["0"];
                Assert.Equal(5, table.Columns.Count);
                Assert.Equal(new object[] { "日付", "朝食", "メモ", DBNull.Value, DBNull.Value }, table.Rows[0].ItemArray);
                Assert.Equal(new object[] { "1", "2", "3", "4", "5" }, table.Rows[1].ItemArray);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void writeCsvSeparatesFieldsAndWritesColumnNamesOnlyWhenAsked()
        {
            string path = Path.GetTempFileName();
            try
            {
                var dataSet = new HDataSet();
                DataTable table = dataSet.Tables.Add("DATA");
                table.Columns.Add("DAY");
                table.Columns.Add("MEMO");
                // A DBNull cell is written as an empty field, giving "1;".
                table.Rows.Add("1", DBNull.Value);
                table.Rows.Add("2", "a");

                dataSet.writeCsv(path, "DATA", ';', false);
                Assert.Equal(new[] { "1;", "2;a" }, File.ReadAllLines(path));
                dataSet.readCsv(path, ';', "utf-8");
                // A second read into the same data set adds table "1". The trailing separator
                // still counts as a second column.
                Assert.Equal(2, dataSet.Tables["1"].Columns.Count);

                dataSet.writeCsv(path, "DATA", ';', true);
                Assert.Equal(new[] { "DAY;MEMO", "1;", "2;a" }, File.ReadAllLines(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void prepareThreadUtilRunsTheActionOnceStartedInAnSta()
        {
            using (var ran = new ManualResetEvent(false))
            {
                var prep = new PrepareThreadUtil();
                ApartmentState apartment = ApartmentState.Unknown;
                prep.prepare("Thread-Test", () => { apartment = Thread.CurrentThread.GetApartmentState(); ran.Set(); });
                // prepare alone starts nothing, so the action has not run within 100 ms.
                Assert.False(ran.WaitOne(100));
                prep.threadStart();
                Assert.True(ran.WaitOne(5000));
                // The thread the action ran on must be single-threaded apartment.
                Assert.Equal(ApartmentState.STA, apartment);
            }
        }
    }
}
