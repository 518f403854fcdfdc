using System.Linq;
using System.Windows.Forms;
using IPSTRDataIFLib;
using Xunit;

namespace Belbenor.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartPicksTheReceiverAndReadsItsPages()
        {
            // Started raises the main window, so each test disposes it to close the window before
            // the next one starts.
            using (Started app = new Started("EU"))
            {
                Assert.True(app.Form.Visible);
                // The destination handed to Started is the one the program reports after the
                // receiver is picked.
                Assert.Equal(enumModelDestination.EU, ModelInfo.GetDestination());
                // what the receiver holds is on the Network page: its name and address
                Assert.Equal("AV Receiver", app.Get<Label>("labelNetName").Text);
                // The first of the four address boxes holds the address's first octet.
                Assert.Equal("127", app.Get<TextBox>("textBoxNetIPAd1").Text);
                // Reading the pages at start must leave nothing marked as changed.
                Assert.False((bool)app.Call("IsParamUpdated"));
            }
        }
    
        [Fact]
        public void VersionCheckComparesTheReceiverWithZenmeZoIni()
        {
            using (Started app = new Started())
            {
                // ZenmeZo.ini holds 1 and 1
                Assert.Equal("OK", CheckWith(app, "1"));
                // A receiver whose interface major is below the file's gives "UPPER", and one
                // above it gives "LOWER".
                Assert.Equal("UPPER", CheckWith(app, "0"));
                Assert.Equal("LOWER", CheckWith(app, "2"));

                // a receiver that cannot be asked: the message box, then FATAL
                app.Form.GetType().GetField("m_iStrDataIF", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(app.Form, new IPSTRSettingsClass());
                // The timer presses OK on the modal box the check opens; without it, the check
                // would never return.
                using (Timer ok = Started.Answer("OK"))
                {
                    Assert.Equal("FATAL", app.Call("CheckIPSTRVersion").ToString());
                }
            }
        }

        [Theory]
        [InlineData("0", "FirmIsOlder")]
        [InlineData("2", "ApliIsOlder")]
        public void AReceiverOfAnotherInterfaceVersionIsToldAndStartsInMaintenanceMode(string ifSpec, string resource)
        {
            string message = null;
            // The timer starts before Started because the box opens while the window is being
            // built, and that blocks until it is answered.
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                // Ticks that come before the box opens do nothing.
                if (box == null) return;
                message = Started.Get<string>(box, "msgbox_text");
                box.Controls.OfType<Button>().First().PerformClick();
            };
            answer.Start();
            using (answer)
            using (Started app = new Started(ifSpec: ifSpec))
            {
                Assert.Equal(Belbenor.Properties.Resources.ResourceManager.GetString(resource), message);
                Assert.True(app.Get<bool>("m_bMaintenanceMode"));
                // In maintenance mode only one page is left.
                Assert.Equal(1, app.Get<TabControl>("tabControlSetting").TabCount);
                Assert.False(app.Get<Button>("buttonMainRead").Enabled);
                Assert.False(app.Get<Button>("buttonMainWrite").Enabled);
            }
        }

        private static string CheckWith(Started app, string ifSpec)
        {
            // The receiver reads this variable when it is constructed, so it must be set before
            // the new.
            System.Environment.SetEnvironmentVariable("BELBENOR_RCV_IFSPEC", ifSpec);
            IPSTRSettings receiver = new IPSTRSettingsClass();
            receiver.Init();
            // The receiver is selected by cookie 1 after Init, so that it counts as connected.
            receiver.SelectModel(1);
            app.Form.GetType().GetField("m_iStrDataIF", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(app.Form, receiver);
            return app.Call("CheckIPSTRVersion").ToString();
        }
    }
}
