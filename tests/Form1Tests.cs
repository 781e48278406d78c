/*
 * Each test builds a Form1 over a new Application, points its input and output text boxes at two
 * new temporary folders, and drives the form by clicking its buttons; Dispose removes both
 * folders. Drawings writes files whose content is their own name, and Document.SaveAs writes back
 * the bytes it read, so Saved shows which drawing produced each .rpcd file. Opened lists the
 * drawings still open in the Application, which shows which ones the run closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RCAddInConvertToRpcdCS.Tests
{
    // Form1 built as AppAddIn.Macro builds it, shown and used through its controls as a user would.
    public sealed class Form1Tests : IDisposable
    {
        private readonly string input = NewFolder();
        private readonly string output = NewFolder();
        private readonly RootPro.RootProCAD.Application app = new RootPro.RootProCAD.Application();
        private readonly Form1 form;

        public Form1Tests()
        {
            form = new Form1(app);
            form.Show();
            Find<TextBox>("ReadFilesFolderTextBox").Text = input;
            Find<TextBox>("WriteFilesFolderTextBox").Text = output;
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(input, true);
            Directory.Delete(output, true);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ConvertsEachDrawingOfTheCheckedFormats(bool outputEndsWithSeparator)
        {
            // Eight files, one for each extension. With P21 unchecked, G.P21 should be skipped,
            // and H.TXT is not among the expected outputs, so six files remain: A through F.
            Drawings("A.DJC", "B.DXF", "C.DWG", "D.JWC", "E.JWW", "F.SFC", "G.P21", "H.TXT");
            Find<CheckBox>("P21CheckBox").Checked = false;
            // The true case checks that a trailing separator on the output folder still puts the
            // files directly into that folder.
            if (outputEndsWithSeparator)
            {
                Find<TextBox>("WriteFilesFolderTextBox").Text = output + Path.DirectorySeparatorChar;
            }
            ProgressBar bar = null;
            // Run gives no other hook while it works, so the progress form's bar is looked up
            // whenever the log changes. The ?? keeps the first bar found, and a change before the
            // progress form exists leaves bar null until a later one.
            Find<TextBox>("LogTextBox").TextChanged += delegate
            {
                bar = bar ?? form.OwnedForms.OfType<ProgressBarForm>().Select(p => p.progressBar1).FirstOrDefault();
            };

            Run();

            Assert.Equal(new[] { "A.rpcd", "B.rpcd", "C.rpcd", "D.rpcd", "E.rpcd", "F.rpcd" },
                Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("B.DXF", Saved("B"));
            Assert.Contains("読み込み:B.DXF" + Environment.NewLine + "保存:B.rpcd" + Environment.NewLine, Log);
            Assert.EndsWith("完了しました。", Log);
            // One step for each converted drawing: six, with the P21 and TXT files not counted.
            Assert.Equal(6, bar.Maximum);
            Assert.Equal(6, bar.Value);
        }

        [Fact]
        public void WithoutSaveDrawingsAreOnlyOpened()
        {
            Drawings("A.DXF", "B.JWW");
            Find<CheckBox>("SaveCheckBox").Checked = false;

            Run();

            Assert.Empty(Directory.GetFiles(output));
            Assert.Equal(new[] { "A.DXF", "B.JWW" }, Opened);
            Assert.EndsWith("完了しました。", Log);
        }

        [Fact]
        public void ExistingFileIsKeptUnlessOverwriteAndOnlySavedDrawingsAreClosed()
        {
            Drawings("A.DXF", "B.DXF");
            // A target file already exists for A, holding "old", so the run has to decide whether
            // to overwrite it.
            File.WriteAllText(Path.Combine(output, "A.rpcd"), "old");

            Run();
            // With overwrite off, A is opened but not saved, so it stays open, while B is saved
            // and closed.
            Assert.Equal("old", Saved("A"));
            Assert.Equal("B.DXF", Saved("B"));
            Assert.Equal(new[] { "A.DXF" }, Opened);

            Find<CheckBox>("OverWriteCheckBox").Checked = true;
            // The A left open by the first run is still listed. In this run A and B are both
            // saved, so both are closed.
            Run();
            Assert.Equal("A.DXF", Saved("A"));
            Assert.Equal(new[] { "A.DXF" }, Opened);
        }

        [Fact]
        public void StopButtonStopsTheRunBeforeTheSaveAndTheNextRunGoesOn()
        {
            Drawings("A.DXF", "B.JWW");
            TextBox log = Find<TextBox>("LogTextBox");
            // The first log line that starts this way is written after A is read and before A is
            // saved, so the stop comes before any save and leaves A open.
            EventHandler stop = delegate
            {
                if (log.Text.StartsWith("読み込み:"))
                {
                    ProgressBarForm progress = form.OwnedForms.OfType<ProgressBarForm>().Single();
                    ((Button)progress.Controls.Find("StopButton", true)[0]).PerformClick();
                }
            };
            log.TextChanged += stop;

            Run();
            // Without the handler, the second run is not stopped and saves both drawings.
            log.TextChanged -= stop;
            Assert.Equal(new[] { "A.DXF" }, Opened);
            Assert.Empty(Directory.GetFiles(output));
            Assert.EndsWith("途中で処理が中断されました。", Log);

            Run();
            Assert.EndsWith("完了しました。", Log);
            Assert.Equal(2, Directory.GetFiles(output).Length);
        }

        [Fact]
        public void SaveThatThrowsLeavesTheDialogUsableAndClosable()
        {
            Drawings("A.DXF");
            // A folder where the target file should be: writing it throws, even as root.
            Directory.CreateDirectory(Path.Combine(output, "A.rpcd"));

            // The exception comes out of PerformClick. The checks that follow show that the form
            // is enabled again and that the progress form is gone.
            Assert.ThrowsAny<Exception>(() => Run());
            Assert.True(form.Enabled);
            Assert.Empty(form.OwnedForms);
            form.Close();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void WrongFoldersAreReportedAndTheOutputFolderOnlyWhenSaving()
        {
            // A folder that does not exist, inside the input folder.
            string missing = Path.Combine(input, "missing");
            Find<TextBox>("WriteFilesFolderTextBox").Text = missing;
            Assert.Equal("ファイルを保存する場所の指定が正しくありません。", RunClosingMessage());
            Assert.Equal("エラー", Log);

            // With saving off, the bad output folder is not checked; the input folder is empty, so
            // the run completes with no drawings.
            Find<CheckBox>("SaveCheckBox").Checked = false;
            Assert.Null(RunClosingMessage());
            Assert.Equal("完了しました。", Log);

            // A bad input folder is reported even when saving is off.
            Find<TextBox>("ReadFilesFolderTextBox").Text = missing;
            Assert.Equal("読み込むファイルのある場所の指定が正しくありません。", RunClosingMessage());
            Assert.Equal("エラー", Log);
        }

        [Fact]
        public void SaveCheckBoxEnablesTheOutputOptions()
        {
            string[] names = { "WriteFilesFolderTextBox", "WriteFolderBrowserDlgButton", "OverWriteCheckBox", "CloseCheckBox" };
            // Under Mono, CheckStateChanged follows CheckState (as a click sets it), not Checked.
            Find<CheckBox>("SaveCheckBox").CheckState = CheckState.Unchecked;
            Assert.All(names, n => Assert.False(Find<Control>(n).Enabled));
            Find<CheckBox>("SaveCheckBox").CheckState = CheckState.Checked;
            Assert.All(names, n => Assert.True(Find<Control>(n).Enabled));
        }

        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches nested controls as well; a name that is not found throws on the index.
            return (T)form.Controls.Find(name, true)[0];
        }

        private string Log
        {
            get { return Find<TextBox>("LogTextBox").Text; }
        }

        private string[] Opened
        {
            // Names of the drawings still open, in the order they were opened.
            get { return app.Documents.Opened.Select(d => Path.GetFileName(d.Path)).ToArray(); }
        }

        // Each drawing holds its own name, so a saved file tells which drawing it came from.
        private void Drawings(params string[] names)
        {
            foreach (string name in names)
            {
                File.WriteAllText(Path.Combine(input, name), name);
            }
        }

        private string Saved(string stem)
        {
            return File.ReadAllText(Path.Combine(output, stem + ".rpcd"));
        }

        private void Run()
        {
            Find<Button>("ExecButton").PerformClick();
        }

        // Clicks 実行 and closes the message box it shows; returns its text, or null when none was shown.
        private string RunClosingMessage()
        {
            string message = null;
            // Run blocks while the message box is shown. The timer checks every 100 ms for a form
            // with the box's title, reads its text and closes it, which lets Run return.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    Form box = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "RootPro CAD API");
                    if (box != null)
                    {
                        // Mono's message box is a form that keeps its text in this field.
                        message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.Close();
                    }
                };
                timer.Start();
                Run();
            }
            // Stays null when no box appeared before Run returned.
            return message;
        }
    }
}
