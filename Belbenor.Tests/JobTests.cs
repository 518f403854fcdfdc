using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IPSTRDataIFLib;
using Xunit;

namespace Belbenor.Tests
{
    /// <summary>
    /// Read, Write, Save, Load and closing with unsaved changes, from the main window's buttons.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void WriteWithRestartPutsEditsIntoTheReceiverAndClearsTheMarks()
        {
            // an IPSTR1 receiver restarts after every write
            Environment.SetEnvironmentVariable("BELBENOR_RCV_VERSION", "1");
            try
            {
                using (Started app = new Started())
                {
                    app.Get<NumericUpDown>("numericUpDownEQTreble").Value = 5;
                    app.Get<ComboBox>("comboBoxSysSrceen").SelectedIndex = 1;
                    Assert.True((bool)app.Call("IsParamUpdated"));

                    app.Write();

                    EQ_SETTINGS eq;
                    app.Receiver.GetEQSettings(out eq, 1);
                    Assert.Equal(10, eq.m_nEQ_FrontTreble);
                    SYSTEM_SETTINGS system;
                    app.Receiver.GetSystemSettings(out system, 1);
                    Assert.Equal(1, system.m_nScreenSaver);
                    Assert.False((bool)app.Call("IsParamUpdated"));
                    int exists;
                    app.Receiver.IsIPSTRExist(out exists);
                    Assert.Equal(1, exists);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("BELBENOR_RCV_VERSION", null);
            }
        }

        [Fact]
        public void AWriteThatFailsShowsTheErrorAndRetryRunsItAgain()
        {
            using (Started app = new Started())
            {
                app.Get<NumericUpDown>("numericUpDownEQCeBass").Value = 4;
                // the receiver goes away before the write
                app.Receiver.RequestRestart();
                string error = null;
                Timer retry = new Timer { Interval = 200 };
                retry.Tick += delegate
                {
                    CustomMessageBox box = Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault();
                    if (box != null)
                    {
                        error = string.Join(" ", Started.Controls(box).OfType<Label>().Select(l => l.Text));
                        retry.Stop();
                        // it is back when the user tries again
                        app.Receiver.StartSearch();
                        Started.Controls(box).OfType<Button>().First(b => b.Text == "Retry").PerformClick();
                    }
                };
                retry.Start();

                app.Write();

                Assert.Equal("The AV receiver is not connected.", error);
                EQ_SETTINGS eq;
                app.Receiver.GetEQSettings(out eq, 1);
                Assert.Equal(8, eq.m_nEQ_CenterBass);
            }
        }

        [Fact]
        public void ReadDropsEditsNotWritten()
        {
            using (Started app = new Started())
            {
                ComboBox screenSaver = app.Get<ComboBox>("comboBoxSysSrceen");
                screenSaver.SelectedIndex = 1;

                using (Started.Answer("Yes"))
                {
                    app.Call("buttonMainRead_Click", null, EventArgs.Empty);
                }

                Assert.Equal(0, screenSaver.SelectedIndex);
                Assert.False((bool)app.Call("IsParamUpdated"));
            }
        }

        [Fact]
        public void SaveThenLoadBringsAChangedValueBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "belbenor-saved.csv");
            File.Delete(file);
            using (Started app = new Started())
            {
                ComboBox zone3 = app.Get<ComboBox>("comboBox12VZone3");
                zone3.SelectedIndex = 1;
                using (Started.Answer(file))
                {
                    app.Call("buttonMainSave_Click", null, EventArgs.Empty);
                }
                Assert.True(File.Exists(file));

                zone3.SelectedIndex = 0;
                using (Started.Answer(file))
                {
                    app.Call("buttonMainLoad_Click", null, EventArgs.Empty);
                }

                Assert.Equal(1, zone3.SelectedIndex);
                Assert.True(app.Get<MultiZone>("MultiZoneMode").IsParamUpdated());
            }
        }

        [Fact]
        public void LoadRefusesAMissingFile()
        {
            using (Started app = new Started())
            {
                string missing = Path.Combine(Path.GetTempPath(), "belbenor-missing.csv");
                File.Delete(missing);
                using (Started.Answer(missing, "OK"))
                {
                    app.Call("buttonMainLoad_Click", null, EventArgs.Empty);
                }
                Assert.False((bool)app.Call("IsParamUpdated"));
            }
        }

        [Fact]
        public void CloseWithEditsAndNoLeavesTheReceiverUnchanged()
        {
            using (Started app = new Started())
            {
                app.Get<ComboBox>("comboBoxSysSrceen").SelectedIndex = 1;
                using (Started.Answer("Cancel"))
                {
                    app.Form.Close();
                }
                Assert.False(app.Form.IsDisposed);

                using (Started.Answer("No"))
                {
                    app.Form.Close();
                }
                Assert.True(app.Form.IsDisposed);
                app.Receiver.Init();
                app.Receiver.SelectModel(1);
                SYSTEM_SETTINGS system;
                app.Receiver.GetSystemSettings(out system, 1);
                Assert.Equal(0, system.m_nScreenSaver);
            }
        }
    }
}
