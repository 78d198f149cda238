using System.Linq;
using System.Windows.Forms;
using BelnoTo;
using Xunit;

namespace BelnoTo.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void TheProgramStartsWithAnEmptyMainWindow()
        {
            TestEnvironment.ForgetUserDefaults();
            var form = new MainForm();
            var ui = new Ui();
            string title = null;
            bool newEnabled = false, saveEnabled = true;

            ui.Show(form, () =>
            {
                title = form.Text;
                newEnabled = Ui.Get<ToolStripMenuItem>(form, "mnuItemNew").Enabled;
                saveEnabled = Ui.Get<ToolStripMenuItem>(form, "mnuItemSave").Enabled;
            });

            Assert.Empty(ui.Messages);
            Assert.False(string.IsNullOrEmpty(title));
            Assert.True(newEnabled);
            Assert.False(saveEnabled);
            Assert.Equal(0, form.dgvMain.Rows.Count);
        }
    }
}
