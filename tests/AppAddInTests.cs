/*
 * Loads the add-in's entry class the way Host does, from the assembly holding AppAddIn, and starts
 * it against a new Application and CommandManager. The tests check the one macro command it
 * registers, that Stop removes it again, and that running the command shows the dialog until the
 * dialog is closed.
 */
using System.Linq;
using System.Windows.Forms;
using RootPro;
using RootPro.RootProCAD;
using RootPro.RootProCAD.Command;
using Xunit;

// The forms share one X display: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RCAddInConvertToRpcdCS.Tests
{
    public class AppAddInTests
    {
        private readonly CommandManager commands = new CommandManager();
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with an empty
        /// CommandManager and a newly created add-in object.
        /// </summary>
        private readonly ApplicationEntryPoint addIn = Host.Load(typeof(AppAddIn).Assembly.Location);

        [Fact]
        public void StartRegistersTheCommandAndShutdownRemovesIt()
        {
            addIn.Start(new RootPro.RootProCAD.Application(), commands);
            MacroCommand command = Assert.Single(commands.Commands);
            Assert.Equal("RCAddInConvertToRpcdCS", command.Name);
            Assert.Equal("「RootPro CAD」図面ファイルに変換", command.Text);

            addIn.Stop();
            Assert.Empty(commands.Commands);
        }

        [Fact]
        public void CommandShowsTheDialogUntilItIsClosed()
        {
            addIn.Start(new RootPro.RootProCAD.Application(), commands);
            string shown = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form1 form = System.Windows.Forms.Application.OpenForms.OfType<Form1>().FirstOrDefault();
                if (form != null)
                {
                    timer.Stop();
                    shown = form.Text;
                    ((Button)form.Controls.Find("CloseButton", true)[0]).PerformClick(); // 閉じる
                }
            };
            timer.Start();

            // The callback returns only once the form is closed. The timer's Tick runs on this
            // thread while the form is shown, finds the form, records its title and clicks its
            // close button, which lets this call return.
            commands.Commands[0].Callback();

            Assert.StartsWith("他の CAD の図面ファイルを一括して", shown);
            addIn.Stop();
        }
    }
}
