using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MLib;
using MLib.MControl;
using Xunit;

namespace SWX.Tests
{
    public class MLibTests
    {
        private static List<uint> Ids(uint first, uint last)
        {
            List<uint> ids = new List<uint>();
            for (uint n = first; n <= last; n++)
            {
                ids.Add(n);
            }
            return ids;
        }

        [Fact]
        public void IdListParser_ReadsNumbersRangesAndSteps()
        {
            List<uint> result = MIDListParser.StringToIntList("1 2 5 to 9 by 2, 12to13", Ids(1, 20));

            Assert.Equal(new uint[] { 1, 2, 5, 7, 9, 12, 13 }, result);
            Assert.False(MIDListParser.ErrorOccured);
        }

        [Fact]
        public void IdListParser_StepsADescendingRangeFromItsStart()
        {
            List<uint> result = MIDListParser.StringToIntList("9 to 1 by -3", Ids(1, 20));

            Assert.Equal(new uint[] { 3, 6, 9 }, result);
        }

        [Fact]
        public void IdListParser_RejectsTextThatIsNotAnIdList()
        {
            List<uint> result = new List<uint>();

            bool ok = MIDListParser.StringToIntList("3 4 x 6", Ids(1, 10), false, result);

            Assert.False(ok);
            Assert.True(MIDListParser.ErrorOccured);
            Assert.Contains("x 6", MIDListParser.ErrorMessage);
        }

        [Fact]
        public void IdListParser_KeepsOnlyKnownIds()
        {
            List<uint> result = MIDListParser.StringToIntList("1 to 4000000000 7", new List<uint> { 2, 4, 200 });

            Assert.Equal(new uint[] { 2, 4, 200 }, result);
        }

        [Fact]
        public void IdListParser_WritesRunsAndStepsCompactly()
        {
            string text = MIDListParser.StringToOpString("11 9 7 5 3 2 1 3", Ids(1, 20));

            Assert.Equal("1to3 5to11by2 ", text);
        }

        [Fact]
        public void FileCtrl_SplitsAndShortensAPath()
        {
            MFileCtrl file = new MFileCtrl(@"C:\a\b\c\f.txt");

            Assert.Equal(@"C:\a\b\c\", file.GetFilePath());
            Assert.Equal("f", file.GetFileName());
            Assert.Equal("txt", file.GetFileExt());
            Assert.Equal(@"C:\...\f.txt", file.GetAbbPathNameExt(13));
            Assert.Equal("f.txt", file.GetAbbPathNameExt(5));
        }

        [Fact]
        public void FileCtrl_SplitsAtThisPlatformsSeparator()
        {
            MFileCtrl file = new MFileCtrl(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "quake.txt"));

            Assert.Equal("quake", file.GetFileName());
        }

        [Fact]
        public void ComboBoxStrNData_KeepsOneItemPerKey()
        {
            using (MComboBoxStrNData combo = new MComboBoxStrNData())
            {
                combo.AddItem(10, "soil");
                combo.AddItem(20, "rock");
                combo.AddItem(10, "clay");

                Assert.Equal(2, combo.Items.Count);
                Assert.True(combo.SetCurrentSelByKey(10));
                Assert.Equal("clay", combo.GetCurSelStr());
                Assert.False(combo.SetCurrentSelByKey(99));
                Assert.True(combo.DelItemByKey(10));
                Assert.False(combo.Exist(10));
                Assert.True(combo.Exist("rock"));
            }
        }

        private static void Commit(Control box)
        {
            using (Form form = new Form())
            {
                form.Controls.Add(box);
                form.ValidateChildren(ValidationConstraints.None);
                form.Controls.Remove(box);
            }
        }

        [Fact]
        public void DoubleValueBox_ClampsTypedNumbersAndFormatsThem()
        {
            using (MDoubleValueBox box = new MDoubleValueBox())
            {
                int changes = 0;
                box.Format = "{0:F2}";
                box.MinValue = 0;
                box.MaxValue = 10;
                box.ValueChanged += delegate { changes++; };

                box.Text = "12.5";
                Commit(box);

                Assert.Equal(10.0, box.Value);
                Assert.Equal((10.0).ToString("F2"), box.Text);
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void DoubleValueBox_ThrowsAwayTextThatIsNotANumber()
        {
            using (MDoubleValueBox box = new MDoubleValueBox())
            {
                box.Value = 2.5;
                box.Text = "abc";
                Commit(box);

                Assert.Equal(2.5, box.Value);
                Assert.Equal((2.5).ToString(), box.Text);
            }
        }

        [Fact]
        public void IntegerValueBox_ClampsTypedInputButStoresValuesFromCode()
        {
            using (MIntegerValueBox box = new MIntegerValueBox())
            {
                box.MinValue = 1;
                box.MaxValue = 100;

                box.Value = 0;
                Assert.Equal(0, box.Value);

                box.Text = "0";
                Commit(box);
                Assert.Equal(1, box.Value);

                box.Text = "2.5";
                Commit(box);
                Assert.Equal(1, box.Value);
                Assert.Equal("1", box.Text);
            }
        }
    }
}
