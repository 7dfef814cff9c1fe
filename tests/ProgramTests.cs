/*
 * Checks the main form's title and status text when it starts with no device or file, building the
 * form directly rather than through ProgramDriver.
 */
using System.Linq;
using System.Windows.Forms;
using Dorvenix.ControlCenter2;
using Xunit;

// The program state is one instance per process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dorvenix.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainFormStartsIdleWithTheVersionInItsTitle()
        {
            using (var mainForm = new MainForm(CommandLineOption.None, string.Empty))
            {
                mainForm.Show();
                // Pending messages are processed so the form finishes showing before its texts are
                // read.
                Application.DoEvents();

                Assert.StartsWith("Dorvenix Control Center Version ", mainForm.Text);
                var statusStrip = mainForm.Controls.OfType<StatusStrip>().Single();
                Assert.Equal("Connect a Dorvenix Device or Open a VCC File to Get Started", statusStrip.Items["statusLabel"].Text);
                mainForm.Close();
            }
        }
    }
}
