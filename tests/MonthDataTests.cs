/*
 * Exercises the month data file through GetSelectedMonthDataSubject. loadMonth puts a selected
 * date into the subject and lets a capturing observer take the MonthContentsModel the subject
 * leaves in its models. saveDay also adds one day's contents and lets CreateXmlFileObserver write
 * them. The tests check the defaults for a month with no file, that saved days load back while
 * unsaved days keep their defaults, and that a save to an unwritable path throws. They also check
 * that each CSV setter model picks its own columns and fields.
 */
using System;
using System.Data;
using System.IO;
using HealthyHitsujiWpf.Model.Content;
using HealthyHitsujiWpf.Model.DataBase;
using HealthyHitsujiWpf.Model.OutPutFileSetterModel;
using HealthyHitsujiWpf.ObserverPattern.Observer;
using HealthyHitsujiWpf.ObserverPattern.Subject;
using RenviNix.ObserverPattern.Observer;
using RenviNix.ObserverPattern.Subject;
using RenviNix.Utils.Data;
using Xunit;

namespace HealthyHitsuji.Tests
{
    /// <summary>
    /// Loads and saves months as CalendarViewModel and EntryViewModel do, with an observer that
    /// takes the loaded month in place of the view models' ones.
    /// </summary>
    public class MonthDataTests
    {
        /// <summary>
        /// Keeps the month the subject loaded. The cast assumes the subject is a
        /// GetSelectedMonthDataSubject that has filled its "MonthContentsModel" key before
        /// notifying.
        /// </summary>
        class MonthCaptureObserver : _IObserver
        {
            public MonthContentsModel month_;
            public void doMyRole(_ASubject subject)
            {
                month_ = (MonthContentsModel)((GetSelectedMonthDataSubject)subject).models["MonthContentsModel"];
            }
        }

        static MonthContentsModel loadMonth(DateTime date)
        {
            var subject = new GetSelectedMonthDataSubject();
            var selectedDate = UiModelFactry.createSelectedDateModel();
            selectedDate.SelectedDate = date;
            // Models are keyed by class name, the same form as the "MonthContentsModel" key the
            // observer reads.
            subject.models.Add(selectedDate.GetType().Name, selectedDate);
            var capture = new MonthCaptureObserver();
            subject.addObserver(capture);
            // month_ is read right after doMyRole returns, so the observer must have been called
            // by then.
            subject.doMyRole();
            return capture.month_;
        }

        static void saveDay(DateContentsModel dateContents)
        {
            var subject = new GetSelectedMonthDataSubject();
            var selectedDate = UiModelFactry.createSelectedDateModel();
            // The date is rebuilt from the day's own Year, Month and Day, so the save goes to the
            // month that day belongs to.
            selectedDate.SelectedDate = new DateTime(dateContents.Year, dateContents.Month, dateContents.Day);
            subject.models.Add(selectedDate.GetType().Name, selectedDate);
            // Unlike loadMonth, the day's contents go in too, under their class name, for
            // CreateXmlFileObserver to write.
            subject.models.Add(dateContents.GetType().Name, dateContents);
            subject.addObserver(new CreateXmlFileObserver());
            subject.doMyRole();
        }

        [Fact]
        public void monthWithoutFileLoadsDefaultDays()
        {
            // Deleting first leaves the month with no file. File.Delete does nothing when the file
            // is absent. 1900 is not a leap year, so February has 28 days.
            File.Delete(MonthDataBaseFile.buildDataBaseFilePath(1900, 2).ToString());
            MonthContentsModel month = loadMonth(new DateTime(1900, 2, 10));

            Assert.Equal(28, month.Count);
            // getField takes the day of the month: field 28 is February's last day.
            DateContentsModel day = month.getField(28);
            Assert.Equal("1900/02/28", day.SelectedDateLabel);
            // Default day values: calorie fields "0", weight "0.0", and balance flags false.
            Assert.Equal("0", day.calAm);
            Assert.Equal("0.0", day.weightKg);
            Assert.False(day.balanceDairy);
        }

        [Fact]
        public void savedDaysLoadBackAndOtherDaysKeepTheirValues()
        {
            string path = MonthDataBaseFile.buildDataBaseFilePath(1900, 3).ToString();
            File.Delete(path);
            try
            {
                DateContentsModel third = loadMonth(new DateTime(1900, 3, 3)).getField(3);
                third.calAm = "450";
                third.balanceGrain = true;
                third.memo = "朝はパン";
                saveDay(third);
                Assert.True(File.Exists(path));

                // Each save loads the month, edits one day and saves only that day. The 3rd must
                // survive the later save of the 5th.
                DateContentsModel fifth = loadMonth(new DateTime(1900, 3, 5)).getField(5);
                fifth.weightKg = "61.5";
                saveDay(fifth);

                MonthContentsModel month = loadMonth(new DateTime(1900, 3, 1));
                Assert.Equal(31, month.Count);
                Assert.Equal("450", month.getField(3).calAm);
                Assert.True(month.getField(3).balanceGrain);
                Assert.Equal("朝はパン", month.getField(3).memo);
                Assert.Equal("61.5", month.getField(5).weightKg);
                // The 5th's calAm was never set, so it keeps the default "0" after its own save.
                Assert.Equal("0", month.getField(5).calAm);
                Assert.Equal("1900/03/31", month.getField(31).SelectedDateLabel);

                // A month file that can't be written fails the save instead of passing as saved.
                File.Delete(path);
                // A directory at the file's path is what makes the month file unwritable.
                Directory.CreateDirectory(path);
                Assert.ThrowsAny<Exception>(() => saveDay(third));
            }
            finally
            {
                // The directory goes first because File.Delete can't remove a directory.
                if (Directory.Exists(path)) Directory.Delete(path);
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData(typeof(CalorieDataSetterModel), "DAY,AM,NOON,PM,OTHER,BURN", "7,1,2,3,4,5")]
        [InlineData(typeof(BalanceDataSetterModel), "DAY,GRAIN,MEAT,SEAFOOD,VEGETABLE,FRUIT,DAIRY", "7,True,False,True,False,False,True")]
        [InlineData(typeof(PrimaryDataSetterModel), "DAY,CM,KG", "7,170.5,60.5")]
        [InlineData(typeof(MonthDataAllSetterModel), "DAY,AM,NOON,PM,OTHER,GRAIN,MEAT,SEAFOOD,VEGETABLE,FRUIT,DAIRY,BURN,WALK,CM,KG,MEMO",
                    "7,1,2,3,4,True,False,True,False,False,True,5,8000,170.5,60.5,memo")]
        public void csvSetterModelsChooseColumnsAndFields(Type setterType, string columns, string line)
        {
            // Each setter type is built through its parameterless constructor.
            var setter = (_IOutPutCsvFileSetterModel)Activator.CreateInstance(setterType);
            DateContentsModel day = UiModelFactry.createDateContentsModelAsMonthDataMember();
            day.calAm = "1"; day.calNoon = "2"; day.calPm = "3"; day.calOther = "4"; day.calBurn = "5";
            day.balanceGrain = true; day.balanceSeafood = true; day.balanceDairy = true;
            day.walkCount = "8000"; day.heightCm = "170.5"; day.weightKg = "60.5"; day.memo = "memo";

            // The table as OutPutMonthDataAsCsvFileObserver builds it: the day, then the setter's part.
            var dataSet = new HDataSet();
            DataTable table = dataSet.Tables.Add(MonthDataBaseColumnModel.dataTableName_);
            table.Columns.Add(new DataColumn(MonthDataBaseColumnModel.day_));
            // The setter's columns are added after DAY, so DAY leads every expected header.
            setter.buildColumnSelectionDelegate().Invoke(table);
            DataRow row = table.NewRow();
            row[MonthDataBaseColumnModel.day_] = "7";
            // The setter copies only its own fields from the day into the row. Boolean flags come
            // out as True or False in the CSV.
            setter.buildFieldSelectionDelegate().Invoke(row, day);
            table.Rows.Add(row);

            string path = Path.GetTempFileName();
            try
            {
                // The header row is written because the last argument is true.
                // MonthDataAllSetterModel places the balance columns between OTHER and BURN.
                dataSet.writeCsv(path, MonthDataBaseColumnModel.dataTableName_, ',', true);
                Assert.Equal(new[] { columns, line }, File.ReadAllLines(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
