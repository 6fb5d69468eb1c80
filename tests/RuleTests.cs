/*
 * Checks the naming and selection rules with the same fixture. It covers conversion between the
 * 2018 and 2017 file names, choosing the newest file per establishment, and which server folder
 * and mask each mode downloads from. It also covers how arguments set _auto, _numEtab and the
 * checked mode.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GetFilesSFTP.Tests
{
    public class RuleTests : FormTest
    {
        [Fact]
        public void FileNames_2018And2017()
        {
            Assert.StartsWith("0698752E2018-06-21-", FileInfoOcc.from2018To2017(Newest));
            // A 2018 name with no _number part gives a 2017 name without a number prefix, followed
            // by a time written as three two-digit fields.
            Assert.Matches(@"^2018-06-21-\d\d-\d\d-\d\d\.csv$", FileInfoOcc.from2018To2017("F3505780.20180621.csv"));
            // The reverse gives F0000000 before the date and no time, so converting a name both
            // ways does not restore it.
            Assert.Equal("F0000000.20180621_0698752E.csv", FileInfoOcc.from2017To2018("0698752E2018-06-21-10-11-12.csv"));
            FileInfoOcc f = FileInfoOcc.fromFname2017("0698752E2018-06-21-10-11-12.csv");
            Assert.Equal(new System.DateTime(2018, 6, 21, 10, 11, 12), f.datetime);
        }

        [Fact]
        public void CommandLineFetch2017_CopiesNewest()
        {
            // Two files of 12345678 on different days and one of another number: the match dated
            // 0621 is the newest.
            Put(Ftp, "123456782018-06-20-23-00-00.csv", "123456782018-06-21-08-00-00.csv", "876543212018-06-22-08-00-00.csv");
            Application.Run(new FormSFTP(new[] { "12345678", "2017" }));
            Assert.Equal(new[] { "123456782018-06-21-08-00-00.csv" }, Names(FTPGalmevex.dirFileToTreat));
        }

        [Fact]
        public void RecentFiles_NewestOfEachEtab_OlderMovedAside()
        {
            Put(DirIn, "F3505780.20180620_0698752E.csv", "F3505780.20180621_11111111.csv", "F3505780.20180622_0698752E.csv");
            var files = Names(DirIn).Select(n => Path.Combine(DirIn, n)).ToList();
            // The result lists the 0622 file of 0698752E, then the only 11111111 file. The older
            // 0698752E file is moved to ancien_Non_transfer.
            Assert.Equal(new[] { files[2], files[1] }, FTPGalmevex2018.getRecentFiles(files));
            Assert.Equal(new[] { "F3505780.20180620_0698752E.csv" }, Names(Path.Combine(DirIn, "ancien_Non_transfer")));
        }

        [Theory]
        [InlineData("radioButton2018")]
        [InlineData("radioButton2017")]
        public void FetchNewest_NoFile_ReturnsFalse(string mode)
        {
            Put(Sftp, "F3505780.20180621_11111111.csv");
            Put(Ftp, "111111112018-06-21-08-00-00.csv");
            Open();
            Get<RadioButton>(mode).Checked = true;
            Get<TextBox>("textBoxNumEtab").Text = "0698752E";
            Click("buttongetLastFile");
            Assert.False(FormSFTP.fileTreated);
            Assert.Empty(Names(FTPGalmevex.dirFileToTreat));
        }

        [Theory]
        [InlineData("radioButton2018", "F3505780.20180621_0698752E.csv")]
        [InlineData("radioButton2017", "0698752E2018-06-21-08-00-00.csv")]
        [InlineData("radioButton2018Test", "F3505780.20180622_0698752E.csv")]
        public void Modes_TakeTheirFolderAndMask(string mode, string expected)
        {
            // Each mode must pick exactly one file: 2018 the SFTP .csv, 2017 the FTP-root .csv,
            // 2018Test the one in FTP B2C. In every mode, .txt files and other numbers are
            // skipped.
            Put(Sftp, "F3505780.20180621_0698752E.csv", "F3505780.20180621_11111111.csv", "F3505780.20180621_0698752E.txt");
            Put(Ftp, "0698752E2018-06-21-08-00-00.csv", "0698752E2018-06-21-08-00-00.txt", "111111112018-06-21-08-00-00.csv");
            Put(System.IO.Path.Combine(Ftp, "B2C"), "F3505780.20180622_0698752E.csv", "F3505780.20180622_11111111.csv");
            Open();
            Get<RadioButton>(mode).Checked = true;
            Get<TextBox>("textBoxNumEtab").Text = "0698752E";
            Click("buttongetFiles");
            Assert.Equal(new[] { expected }, Names(DirIn));
        }

        [Fact]
        public void Arguments_NumEtab2017AndAutoAnywhere()
        {
            form = new FormSFTP(new[] { "AUTO" });
            Assert.True(form._auto);
            Assert.Equal("", Get<string>("_numEtab"));
            Assert.True(Get<RadioButton>("radioButton2018ToFTPDMI").Checked);
            form.Dispose();
            form = new FormSFTP(new[] { "12345678", "2017", "auto" });
            Assert.True(form._auto);
            Assert.Equal("12345678", Get<string>("_numEtab"));
            Assert.True(Get<RadioButton>("radioButton2017").Checked);
            form.Dispose();
            form = new FormSFTP(new[] { "12345678", "2018" });
            Assert.False(form._auto);
            Assert.True(Get<RadioButton>("radioButton2018ToFTPDMI").Checked);
        }
    }
}
