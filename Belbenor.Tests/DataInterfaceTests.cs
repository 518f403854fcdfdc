using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IPSTRDataIFLib;
using Xunit;

namespace Belbenor.Tests
{
    /// <summary>
    /// The receiver's memory and the library's buffer, through the EQ page as Form1 joins it.
    /// </summary>
    public class DataInterfaceTests
    {
        [Fact]
        public void PageValuesSurviveASaveAndLoadThroughTheBuffer()
        {
            using (Started app = new Started())
            {
                EQSetting eq = app.Get<EQSetting>("EQSettingMode");
                NumericUpDown frontBass = app.Get<NumericUpDown>("numericUpDownEQFrBass");
                string file = Path.Combine(Path.GetTempPath(), "belbenor-buffer.csv");

                frontBass.Value = 4;
                Assert.True(eq.SetDataToIF(0));
                app.Receiver.SaveSettings(file);
                frontBass.Value = -2;
                Assert.True(eq.SetDataToIF(0));

                app.Receiver.LoadSettings(file);
                Assert.True(eq.GetDataFromIF(0));
                eq.DisplayData();
                Assert.Equal(4, frontBass.Value);

                // the receiver's memory was not touched by the buffer
                EQ_SETTINGS inReceiver;
                app.Receiver.GetEQSettings(out inReceiver, 1);
                Assert.Equal(0, inReceiver.m_nEQ_FrontBass);
            }
        }

        [Fact]
        public void PageValuesWrittenToTheReceiverReadBack()
        {
            using (Started app = new Started())
            {
                EQSetting eq = app.Get<EQSetting>("EQSettingMode");
                NumericUpDown centerTreble = app.Get<NumericUpDown>("numericUpDownEQCeTreble");

                centerTreble.Value = -6;
                Assert.True(eq.SetDataToIF(1));
                centerTreble.Value = 1;
                Assert.True(eq.GetDataFromIF(1));
                eq.DisplayData();
                Assert.Equal(-6, centerTreble.Value);

                EQ_SETTINGS inBuffer;
                app.Receiver.GetEQSettings(out inBuffer, 0);
                Assert.Equal(0, inBuffer.m_nEQ_CenterTreble);
            }
        }

        [Fact]
        public void AFileThatIsNoSettingsFileIsRefusedWithItsReason()
        {
            using (Started app = new Started())
            {
                string file = Path.Combine(Path.GetTempPath(), "belbenor-not-settings.csv");
                File.WriteAllText(file, "Speaker,Level\r\nFront L,0\r\n");

                Assert.Throws<COMException>(() => app.Receiver.LoadSettings(file));
                string reason;
                app.Receiver.GetLastError(out reason);
                Assert.Contains("is not a settings file", reason);
            }
        }
    }
}
