using System;
using System.Linq;
using System.Windows.Forms;
using IPSTRDataIFLib;
using Xunit;

namespace Belbenor.Tests
{
    /// <summary>
    /// Tuner, SHOUTcast, Quick Click, Network and System: an edit reaches the receiver's memory.
    /// </summary>
    public class PageTests2
    {
        [Fact]
        public void TunerPresetFrequencyReachesTheReceiver()
        {
            using (Started app = new Started())
            {
                app.EditCell("listViewFM", 2, 2, editor => ((NumericUpDown)editor).Value = 98.1m);
                Assert.Equal("98.10MHz", app.Get<ListView>("listViewFM").Items[2].SubItems[2].Text);

                app.Write();

                FM_TUNER_SETTINGS fm;
                app.Receiver.GetFMTunerSettings(out fm, 1);
                Assert.Equal(106, fm.m_FM[2].m_nFrequency);
            }
        }

        [Fact]
        public void AnXMChannelTheReceiverCannotGetIsRefusedBeforeWriting()
        {
            using (Started app = new Started())
            {
                TunerXMSIRIUS xm = app.Get<TunerXMSIRIUS>("TunerXMSIRIUSMode");
                int row;
                Assert.True(xm.IsXMValidParam(out row));
                // a loaded preset on channel 200, which the receiver does not list
                XM_TUNER_PRESET_SETTINGS loaded;
                app.Receiver.GetXMTunerPresetSettings(out loaded, 0);
                loaded.m_XM[3].m_nCHNumber = 200;
                app.Receiver.PutXMTunerPresetSettings(ref loaded, 0);
                Assert.True(xm.GetXMDataFromIF(0));
                xm.XMParamUpdated(true);
                Assert.False(xm.IsXMValidParam(out row));
                Assert.Equal(3, row);

                using (Started.Answer("OK"))
                {
                    app.Call("buttonMainWrite_Click", null, EventArgs.Empty);
                }
                XM_TUNER_PRESET_SETTINGS inReceiver;
                app.Receiver.GetXMTunerPresetSettings(out inReceiver, 1);
                Assert.Equal(0, inReceiver.m_XM[3].m_nCHNumber);
                Assert.True(xm.IsXMParamUpdated());
            }
        }

        [Fact]
        public void OwnerDrawnListsStopDrawingOnceDrawn()
        {
            using (Started app = new Started())
            {
                foreach (string list in new[] { "listViewInpSouceList", "listViewTnrXM", "listViewTnrSIRIUS" })
                {
                    app.GoTo(list);
                    int draws = 0;
                    app.Get<ListView>(list).DrawSubItem += delegate { draws++; };
                    Started.Pump(() => false, 500);
                    int drawn = draws;
                    Started.Pump(() => false, 500);
                    Assert.Equal(drawn, draws);
                }
            }
        }

        [Fact]
        public void SHOUTcastTitleReachesTheReceiver()
        {
            using (Started app = new Started())
            {
                app.EditCell("listViewSHOUT", 0, 1, editor =>
                {
                    // here the list takes the keyboard back after the click; the title box then takes it
                    app.Get<ListView>("listViewSHOUT").Focus();
                    Assert.True(Started.Pump(() => editor.Focused, 2000));
                    editor.Text = "Jazz";
                });

                app.Write();

                SHOUTCAST_PRESET_SETTINGS shoutcast;
                app.Receiver.GetShoutcastPresetSettings(out shoutcast, 1);
                Assert.Equal("Jazz", shoutcast.m_SC[0].m_strTitile.Trim());
            }
        }

        [Theory]
        [InlineData("UC")]
        [InlineData("EU")]
        [InlineData("JPN")]
        public void QuickClickCodeFromTheDestinationsTableReachesTheReceiver(string destination)
        {
            using (Started app = new Started(destination))
            {
                // the BD input: a brand, then one of its codes
                app.EditCell("listViewIRInput", 2, 2, editor => ((ComboBox)editor).SelectedIndex = 1);
                string brand = app.Get<ListView>("listViewIRInput").Items[2].SubItems[2].Text;
                app.EditCell("listViewIRInput", 2, 3, editor => ((ComboBox)editor).SelectedIndex = ((ComboBox)editor).Items.Count - 1);
                string code = app.Get<ListView>("listViewIRInput").Items[2].SubItems[3].Text;

                IRCodeManager table = destination == "UC" ? (IRCodeManager)new ZenmeZo.IRCode_US()
                    : destination == "EU" ? (IRCodeManager)new IRCode_EU() : new IRCode_JPN();
                string[] codes;
                Assert.Equal(0, table.GetPPCodeLists("TV", brand, out codes));
                Assert.Equal(codes.Last(), code);

                app.Write();

                IR_CODE_PRESET_SETTINGS preset;
                app.Receiver.GetIRCodePresetSettings(out preset, 1);
                Assert.Equal(int.Parse(code), preset.m_BD.m_nCode);
            }
        }

        [Fact]
        public void NetworkAddressReachesTheReceiverAndRemoveAllItsClients()
        {
            using (Started app = new Started())
            {
                // a controller the receiver knows, read in, then removed
                NETWORK_SETTINGS known;
                app.Receiver.GetNetworkSettings(out known, 1);
                known.m_Client[0].m_strName = "PSP1";
                known.m_Client[0].m_nConnection = 1;
                app.Receiver.PutNetworkSettings(ref known, 1);
                using (Started.Answer("Yes"))
                {
                    app.Call("buttonMainRead_Click", null, EventArgs.Empty);
                }
                using (Started.Answer("Yes"))
                {
                    app.Call("buttonNetRimAll_Click", null, EventArgs.Empty);
                }

                app.GoTo("textBoxNetIPAd4");
                TextBox lastOctet = app.Get<TextBox>("textBoxNetIPAd4");
                lastOctet.Focus();
                lastOctet.Text = "7";
                app.Get<TextBox>("textBoxNetIPAd1").Focus();
                Assert.True(app.Get<NetWorkSetting>("NetWorkMode").IsParamUpdated());

                using (Started.Answer("Yes"))
                {
                    app.Write();
                }

                NETWORK_SETTINGS network;
                app.Receiver.GetNetworkSettings(out network, 1);
                Assert.Equal(7, network.m_IPAddress.m_nLower & 0xFF);
                Assert.Equal("", network.m_Client[0].m_strName);
                Assert.Equal(0, network.m_Client[0].m_nConnection);
            }
        }

        [Fact]
        public void SystemScreenSaverReachesTheReceiver()
        {
            using (Started app = new Started())
            {
                ComboBox screenSaver = app.Get<ComboBox>("comboBoxSysSrceen");
                screenSaver.SelectedIndex = 1;

                app.Write();

                SYSTEM_SETTINGS system;
                app.Receiver.GetSystemSettings(out system, 1);
                Assert.Equal(1, system.m_nScreenSaver);
            }
        }
    }
}
