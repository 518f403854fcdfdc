using System;
using System.Windows.Forms;
using IPSTRDataIFLib;
using Xunit;

namespace Belbenor.Tests
{
    /// <summary>
    /// Each page: an edit made on its controls marks it changed, and Write puts it into the
    /// receiver's memory.
    /// </summary>
    public class PageTests
    {
        private static void Choose(ComboBox combo, string item)
        {
            combo.SelectedIndex = combo.Items.IndexOf(item);
        }

        [Fact]
        public void SpeakerEditsReachTheReceiver()
        {
            using (Started app = new Started())
            {
                Choose(app.Get<ComboBox>("comboBoxSpkDistanceUnit"), "feet");
                Choose(app.Get<ComboBox>("comboBoxSpkSpkInpedance"), "8ohm");
                Assert.True(app.Get<Speaker>("SpeakerMode").IsParamUpdated());

                app.Write();

                SPEAKER_SETTINGS speaker;
                app.Receiver.GetSpeakerSettings(out speaker, 1);
                Assert.NotEqual(0, speaker.m_Common.m_nDistanceUnit);
                Assert.NotEqual(0, speaker.m_Common.m_nSpeakerImpedance);
                Assert.Equal("feet", app.Get<ComboBox>("comboBoxSpkDistanceUnit").Text);
                Assert.False(app.Get<Speaker>("SpeakerMode").IsParamUpdated());
            }
        }

        [Fact]
        public void ASpeakerLevelLeftOpenIsKeptInItsOwnCellWhenTheNextCellOrWriteIsClicked()
        {
            using (Started app = new Started())
            {
                ListView list = app.Get<ListView>("listViewSpkSpkSetting");
                // the click raised here moves no focus: the level editor is still open at the next click
                app.EditCell("listViewSpkSpkSetting", 2, 1, editor => ((NumericUpDown)editor).Value = 1.5m, false);
                app.EditCell("listViewSpkSpkSetting", 0, 2, editor => ((NumericUpDown)editor).Value += 1);
                Assert.Equal("Front R", list.Items[2].Text);
                Assert.Equal("1.5dB", list.Items[2].SubItems[1].Text);

                // a level left open is committed when a click on Write takes the focus, after the
                // list has taken it back from the click
                app.EditCell("listViewSpkSpkSetting", 2, 1, editor =>
                {
                    list.Focus();
                    ((NumericUpDown)editor).Value = 2.5m;
                }, false);
                Started.Pump(() => false, 300);
                app.Get<Button>("buttonMainWrite").Focus();
                Started.Pump(() => false, 300);

                SPEAKER_SETTINGS before;
                app.Receiver.GetSpeakerSettings(out before, 1);
                app.Write();

                SPEAKER_SETTINGS speaker;
                app.Receiver.GetSpeakerSettings(out speaker, 1);
                Assert.Equal(5, speaker.m_Pos[0].m_nFrontR_Level);
                Assert.NotEqual(before.m_Pos[0].m_nFrontL_Distance, speaker.m_Pos[0].m_nFrontL_Distance);
                Assert.Equal("Front R", list.Items[2].Text);
            }
        }

        [Fact]
        public void SeatingNameLosesTheCaretItCannotContain()
        {
            using (Started app = new Started())
            {
                using (Started.Answer("OK"))
                {
                    app.Get<TextBox>("textBoxSpkSeatingPosition").Text = "Sofa^";
                }
                Assert.Equal("Sofa", app.Get<TextBox>("textBoxSpkSeatingPosition").Text);

                app.Write();

                SPEAKER_SETTINGS speaker;
                app.Receiver.GetSpeakerSettings(out speaker, 1);
                Assert.Equal("Sofa", speaker.m_Pos[0].m_strPosition_Name.Trim());
            }
        }

        [Fact]
        public void SurroundEditsReachTheReceiver()
        {
            using (Started app = new Started())
            {
                ComboBox mode = app.Get<ComboBox>("comboBoxSurrAFDEnhSurMode");
                mode.SelectedIndex = mode.Items.Count - 1;
                Assert.True(app.Get<Surround>("SurroundMode").IsParamUpdated());

                app.Write();

                SURROUND_SETTINGS surround;
                app.Receiver.GetSurroundSettings(out surround, 1);
                Assert.NotEqual(0, surround.m_nEnhanced_Surround_Mode);
                Assert.Equal(mode.Items.Count - 1, mode.SelectedIndex);
            }
        }

        [Fact]
        public void EQSliderAndNumberStayInStepAndReachTheReceiver()
        {
            using (Started app = new Started())
            {
                TrackBar bass = app.Get<TrackBar>("trackBarEQSrBass");
                NumericUpDown bassNumber = app.Get<NumericUpDown>("numericUpDownEQSrBass");
                bassNumber.Value = 3;
                Assert.Equal(3, bass.Value);

                app.Write();

                EQ_SETTINGS eq;
                app.Receiver.GetEQSettings(out eq, 1);
                Assert.Equal(6, eq.m_nEQ_SurroundBass);
            }
        }

        [Fact]
        public void MultiZoneTriggersReachTheReceiver()
        {
            using (Started app = new Started())
            {
                ComboBox zone2 = app.Get<ComboBox>("comboBox12VZone2");
                zone2.SelectedIndex = zone2.Items.Count - 1;
                Assert.True(app.Get<MultiZone>("MultiZoneMode").IsParamUpdated());

                app.Write();

                TRIGGER_SETTINGS trigger;
                app.Receiver.Get12VTriggerSettings(out trigger, 1);
                Assert.NotEqual(0, trigger.m_nZone2_12VTrigger);
                Assert.Equal(zone2.Items.Count - 1, zone2.SelectedIndex);
            }
        }

        [Fact]
        public void InputGlobalSettingsReachTheReceiver()
        {
            using (Started app = new Started())
            {
                ComboBox dualMono = app.Get<ComboBox>("comboBoxInpDualMode");
                dualMono.SelectedIndex = dualMono.Items.Count - 1;
                Assert.True(app.Get<InputSetting>("InputMode").IsParamGlobalUpdated());

                app.Write();

                GLOBAL_INPUT_SETTINGS global;
                app.Receiver.GetGrobalInputSettings(out global, 1);
                Assert.NotEqual(0, global.m_nAudio_DualMono);
            }
        }
    }
}
