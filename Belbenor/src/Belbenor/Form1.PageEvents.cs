/*
 * Routes the settings form's control events to the mode objects that own each page (SpeakerMode,
 * SurroundMode, MultiZoneMode, InputMode, the tuner modes, SHOUTcastMode and NetWorkMode), so the
 * form keeps almost no logic of its own. Most combo-box handlers first pass the new value to a
 * mode setter and then call ParamUpdated(true), or ParamGlobalUpdated(true) on the input page. The
 * mode list's icons are driven from m_aryModeSetting and m_iSettingIndex by CheckWriteDialog and
 * the two mouse handlers. m_bModeTabChanged is cleared by CheckWriteDialog and, while set, keeps
 * main-zone check changes from calling ParamUpdated. The network page splits each address into
 * four octet boxes, each checked against a range on edit and on leave, with digit-only key
 * filtering shared by all of them.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Belbenor
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Redraws the mode list so the item at m_iSettingIndex shows its "current" icon and all
		/// others their normal icon, switches the settings tab and the title label to match, then
		/// clears m_bModeTabChanged and calls DrawModeLine. It requires listViewSetting and
		/// tabControlSetting to have at least m_aryModeSetting.Count entries and m_iSettingIndex to
		/// lie within that count; otherwise the indexers throw.
		/// </summary>
		private void CheckWriteDialog()
		{
			// The index in force before this call is kept in m_iOldSelectedIndex, so it can be
			// compared with a later selection.
			m_iOldSelectedIndex = m_iSettingIndex;

			int iValue						 = 0;
			for( int iCount = 0 ; iCount < m_aryModeSetting.Count ; iCount++ ) {
				// Each entry of m_aryModeSetting must render as an integer; int.Parse throws
				// FormatException on anything else, including an empty string.
				iValue						 = int.Parse(m_aryModeSetting[ iCount ].ToString());

				if ( m_iSettingIndex == iCount ) {
					// Each mode value owns three consecutive images: value*3 when hovered,
					// value*3+1 when normal and value*3+2 when current. For example, value 2 uses
					// images 6, 7 and 8, so the image list needs 3*(largest value+1) images.
					listViewSetting.Items[ iCount ].ImageIndex		 = (iValue * 3) + 2;
					//			タブページ番号
					tabControlSetting.SelectedIndex					 = iCount;
					// The title is indexed by the mode value, not by the list position, so
					// m_strTopTitle needs an entry for every value that can appear in
					// m_aryModeSetting.
					labelForm1Mode.Text								 = m_strTopTitle[ iValue ];
				}
				else {
					listViewSetting.Items[ iCount ].ImageIndex		 = (iValue * 3) + 1;
				}
			}
			// The current item is marked only by its image, so the list view's own selection on it
			// is cleared.
			listViewSetting.Items[ m_iSettingIndex ].Selected	 = false;

			// Clearing the flag here lets listViewMainZone_ItemCheck call ParamUpdated again.
			m_bModeTabChanged								 = false;
			DrawModeLine();
		}
		private void listViewSetting_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		 	// Hit-tests the pointer against the list to find which item, if any, is under it.
		 	ListViewHitTestInfo lvHitTest					 = listViewSetting.HitTest( e.X , e.Y );
			int iListItemIndex								 ;
			int iValue										 = 0;
			if ( lvHitTest.Item == null ) {
				// With no item under the pointer the index is -1, which matches no loop index, so
				// every non-current item falls back to its normal image.
				iListItemIndex								 = -1;
			}
			else {
				iListItemIndex								 = lvHitTest.Item.Index;
			}
			for( int iCount = 0 ; iCount < m_aryModeSetting.Count ; iCount++ ) {
				iValue									 = int.Parse(m_aryModeSetting[ iCount ].ToString());

				// The current item is skipped so it keeps its value*3+2 image; any other item gets
				// value*3 when hovered and value*3+1 otherwise. For value 1 that means 3 when
				// hovered and 4 when not.
				if ( m_iSettingIndex != iCount ) {
					listViewSetting.Items[ iCount ].ImageIndex
														 = ( iListItemIndex == iCount ) ? (iValue * 3) : (iValue * 3) + 1;
				}
			}
		}
		/// <summary>
		/// Leaving the list resets every non-current item to its normal image (value*3+1), undoing
		/// any hover image left by the last MouseMove.
		/// </summary>
		private void listViewSetting_MouseLeave(object sender, System.EventArgs e)
		{
			int iValue										 = 0;
			for( int iCount = 0 ; iCount < m_aryModeSetting.Count ; iCount++ ) {
				iValue									 = int.Parse(m_aryModeSetting[ iCount ].ToString());

				if ( m_iSettingIndex != iCount ) {
					listViewSetting.Items[ iCount ].ImageIndex
														 = (iValue * 3) + 1;
				}
			}
		}
		private void listViewSpkSpkSetting_ItemSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
		{
			SpeakerMode.SelectCapable( sender , e );
		}
		private void listViewSpkSpkSetting_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// A key press on the speaker list reports false to MouseCaptureChanged, while the
			// capture-changed handler below reports true.
			SpeakerMode.MouseCaptureChanged( false );
		}
		private void comboBoxSpkSpkInpedance_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Combo handlers on this page pass the displayed text, not the index, so the setter
			// receives the item string as shown; ParamUpdated(true) is called only after the
			// setter has run.
			SpeakerMode.SetSpeakerInpedanceToDlnaData( comboBoxSpkSpkInpedance.Text );
			SpeakerMode.ParamUpdated(true);
		}
		private void comboBoxSpkDistanceUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SpeakerMode.SetDistanceMode( sender , e );
			SpeakerMode.ParamUpdated(true);
		}
		private void tabControlSpSetPostion_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The sender is cast to TabControl, so this handler must only be attached to a
			// TabControl.
			SpeakerMode.SetTabIndex( ((TabControl)sender).SelectedIndex );
		}
		private void comboSpkSpeakerPattern_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SpeakerMode.SetSpeakerPatern( comboSpkSpeakerPattern.Text );
			// Row selection in the speaker list is cleared after the new pattern is stored and
			// before ParamUpdated is called.
			listViewSpkSpkSetting.SelectedItems.Clear();
			SpeakerMode.ParamUpdated(true);
		}
		private void comboBoxSpkCentADownMix_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SpeakerMode.SetCenterDownMixToDlnaData( comboBoxSpkCentADownMix.Text );
			SpeakerMode.ParamUpdated(true);
		}
		private void listViewSpkSpkSetting_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SpeakerMode.SetMousePoint( sender , e );
		}
		private void listViewSpkSpkSetting_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			// The list view's built-in label edit is cancelled, and SpeakerMode shows its own
			// up-down edit window in its place.
			e.CancelEdit								 = true;
			SpeakerMode.AppearUpDownEditWindow( sender , e );
		}
		private void listViewSpkSpkSetting_ColumnWidthChanging(object sender, System.Windows.Forms.ColumnWidthChangingEventArgs e)
		{
			// Any open edit window is closed before a column resize goes ahead.
			SpeakerMode.DestroyAllEditWindow( true );
		}
		private void listViewSpkSpkSetting_MouseCaptureChanged(object sender, System.EventArgs e)
		{
			// Losing mouse capture both notifies SpeakerMode and closes any open edit windows.
			SpeakerMode.MouseCaptureChanged( true );
			SpeakerMode.DestroyAllEditWindow( true );
		}
		private void numericUpDownSpkFront_ValueChanged(object sender, System.EventArgs e)
		{
			// The decimal Value is passed as its string form, and no ParamUpdated call follows
			// here.
			SpeakerMode.SetSpeakerFrontToDlnaData( numericUpDownSpkFront.Value.ToString() );
		}
		private void numericUpDownSpkCenter_ValueChanged(object sender, System.EventArgs e)
		{
			SpeakerMode.SetSpeakerCenterToDlnaData( numericUpDownSpkCenter.Value.ToString() );
		}
		private void numericUpDownSpkSurround_ValueChanged(object sender, System.EventArgs e)
		{
			SpeakerMode.SetSpeakerSurroundToDlnaData( numericUpDownSpkSurround.Value.ToString() );
		}
		private void comboBoxSpkSurBackAssign_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SpeakerMode.SetSpeakerSurBackAssignToDlnaData( comboBoxSpkSurBackAssign.Text );
			SpeakerMode.ParamUpdated(true);
		}
		private void comboBoxSpkDrangeComp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SpeakerMode.SetSpeakerDrangeCompToDlnaData( comboBoxSpkDrangeComp.Text );
			SpeakerMode.ParamUpdated(true);
		}
		private void listViewSpkSpkSetting_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
		{
			// Headers are left to the system, while subitems in this list are drawn by
			// SpeakerMode.DrawSubItem.
			e.DrawDefault								 = true;
		}
		private void listViewSpkSpkSetting_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
		{
			SpeakerMode.DrawSubItem( sender , e );
		}
		private void textBoxSpkSeatingPosition_TextChanged(object sender, System.EventArgs e)
		{
			// Text changes count only while m_bSpkSeatingPositionEnable is set; otherwise they are
			// ignored entirely.
			if ( m_bSpkSeatingPositionEnable ) {
				// ParamUpdated runs only when PositionNameChanged returns true.
				if ( SpeakerMode.PositionNameChanged( sender , e ) ) {
					SpeakerMode.ParamUpdated(true);
				}
			}
		}
		private void textBoxSpkSeatingPosition_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SpeakerMode.SpkSeatingPosition_MouseClick( sender , e );
		}
		private void comboBoxSurrChinemaA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each surround combo hands the sender and event to its own SurroundMode handler and
			// then calls ParamUpdated.
			SurroundMode.ChinemaA_Changed( sender , e );
			SurroundMode.ParamUpdated(true);
		}
		private void comboBoxSurrChinemaB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SurroundMode.ChinemaB_Changed( sender , e );
			SurroundMode.ParamUpdated(true);
		}
		private void comboBoxSurrChinemaC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SurroundMode.ChinemaC_Changed( sender , e );
			SurroundMode.ParamUpdated(true);
		}
		private void comboBoxSurHDDCS_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SurroundMode.HDDCS_Changed( sender , e );
			SurroundMode.ParamUpdated(true);
		}
		private void comboBoxSurrAFDEnhSurMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SurroundMode.SetSurrEnhSurModeCompToDlnaData( comboBoxSurrAFDEnhSurMode.Text );
			SurroundMode.ParamUpdated(true);
		}
		private void comboBox12VMainZone_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SetMainZone runs before DropDownSetting receives the combo's text, and ParamUpdated
			// comes last.
			MultiZoneMode.SetMainZone();
			MultiZoneMode.DropDownSetting( comboBox12VMainZone.Text );
			MultiZoneMode.ParamUpdated(true);
		}
		private void comboBox12VZone2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			MultiZoneMode.SetZone2();
			MultiZoneMode.ParamUpdated(true);
		}
		private void comboBox12VZone3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			MultiZoneMode.SetZone3();
			MultiZoneMode.ParamUpdated(true);	
		}
		private void listViewMainZone_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			MultiZoneMode.SetDlnaData( sender , e );
			// While m_bModeTabChanged is set, check changes still reach SetDlnaData but do not
			// call ParamUpdated; CheckWriteDialog clears the flag.
			if ( !m_bModeTabChanged ) {
				MultiZoneMode.ParamUpdated(true);
			}
		}
		private void comboBoxMultiZone_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			MultiZoneMode.SetMultiZone();
			MultiZoneMode.ParamUpdated(true);
		}
		private void listViewInpSouceList_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			InputMode.SetMousePoint( sender , e );
		}
		private void listViewInpSouceList_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
		{
			InputMode.DrawIcon( sender , e );
		}

		private void listViewInpSouceList_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault								 = true;
		}
		private void comboBoxInpDualMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InputMode.AudioDualMode( sender , e );
			// Input-page settings call ParamGlobalUpdated instead of ParamUpdated.
			InputMode.ParamGlobalUpdated(true);
		}
		private void comboBoxInpNight_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InputMode.NightMode( sender , e );
			InputMode.ParamGlobalUpdated(true);
		}
		private void comboBoxInpDigitalFilter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InputMode.DigitelFilter( sender , e );
			InputMode.ParamGlobalUpdated(true);
		}
		private void comboBoxInpResolution_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InputMode.Resolution( sender , e );
			InputMode.ParamGlobalUpdated(true);
		}
		
		private void comboBoxInpZoneRes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InputMode.ZoneResolution( sender , e );
			InputMode.ParamGlobalUpdated(true);
		}
		private void comboBoxInpContHDMI_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InputMode.ControlHDMI( sender , e );
			InputMode.ParamGlobalUpdated(true);
		}
		private void comboBoxInpAudioOut_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InputMode.AudioOut( sender , e );
			InputMode.ParamGlobalUpdated(true);
		}
		private void comboBoxInpHATS_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InputMode.HATS( sender , e );
			InputMode.ParamGlobalUpdated(true);
		}
		private void comboBoxInpVDirect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InputMode.VideoDirect( sender , e );
			InputMode.ParamGlobalUpdated(true);
		}
		private void listViewInpSouceList_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			// Built-in label editing is cancelled and InputMode opens its own text edit window;
			// the sender and event are not passed on.
			e.CancelEdit								 = true;
			InputMode.AppearTextEditWindow();
		}
		private void listViewInpSouceList_MouseCaptureChanged(object sender, System.EventArgs e)
		{
			// Capture loss and column resizing both close InputMode's edit windows.
			InputMode.DestroyAllEditWindow( true );
		}
		private void listViewInpSouceList_ColumnWidthChanging(object sender, System.Windows.Forms.ColumnWidthChangingEventArgs e)
		{
			InputMode.DestroyAllEditWindow( true );
		}
		private void comboBoxInpSoundField_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InputMode.SoundFieldChanged( sender , e );
			InputMode.ParamGlobalUpdated(true);
		}
		private void comboBoxInpPassThrough_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InputMode.PathThroughChanged( sender , e );
			InputMode.ParamGlobalUpdated(true);
		}
		private void comboBoxInpSync_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InputMode.Sync24Changed( sender , e );
			InputMode.ParamGlobalUpdated(true);
		}
		private void listViewFM_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The FM and AM lists call the same TunerMode methods, each passing its own sender.
			TunerMode.SetMousePoint( sender , e );
		}
		private void listViewFM_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			e.CancelEdit								 = true;
			TunerMode.AppearEditWindow( sender , e );
		}
		private void listViewFM_MouseCaptureChanged(object sender, System.EventArgs e)
		{
			TunerMode.DestroyAllEditWindow( true );
		}
		private void listViewTnrAM_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TunerMode.SetMousePoint( sender , e );
		}

		private void listViewTnrAM_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			e.CancelEdit								 = true;
			TunerMode.AppearEditWindow( sender , e );			
		}

		private void listViewTnrAM_MouseCaptureChanged(object sender, System.EventArgs e)
		{
			TunerMode.DestroyAllEditWindow( true );
		}
		private void radioButtonTnrAM10_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires both when this button becomes checked and when it becomes
			// unchecked, so SetAMFreqStep runs on both changes.
			TunerMode.SetAMFreqStep( sender , e );
		}
		private void listViewTnrXM_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			e.CancelEdit								 = true;
			// The XM and SIRIUS lists both call TunerXMSIRIUSMode with their own sender and use
			// the same cancel-then-custom-edit pattern.
			TunerXMSIRIUSMode.AppearEditWindow( sender , e );
		}
		private void listViewTnrXM_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TunerXMSIRIUSMode.SetMousePoint( sender , e );
		}
		private void listViewTnrXM_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
		{
			TunerXMSIRIUSMode.DrawSubItem( sender , e );
		}
		private void listViewTnrXM_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault								 = true;
		}
		private void listViewTnrXM_MouseCaptureChanged(object sender, System.EventArgs e)
		{
			TunerXMSIRIUSMode.DestroyAllEditWindow( true );
		}
		//TVSIRIUSTuner用
		private void listViewTnrSIRIUS_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			e.CancelEdit								 = true;
			TunerXMSIRIUSMode.AppearEditWindow( sender , e );
			
		}
		private void listViewTnrSIRIUS_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
		{
			TunerXMSIRIUSMode.DrawSubItem( sender , e );
		}
		private void listViewTnrSIRIUS_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault								 = true;
		}
		private void listViewTnrSIRIUS_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TunerXMSIRIUSMode.SetMousePoint( sender , e );
		}
		private void listViewTnrSIRIUS_MouseCaptureChanged(object sender, System.EventArgs e)
		{
			TunerXMSIRIUSMode.DestroyAllEditWindow( true );
		}
		private void listViewSHOUT_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SHOUTcastMode.SetMousePoint( sender , e );
		}
		private void listViewSHOUT_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			e.CancelEdit								 = true;
			SHOUTcastMode.AppearEditWindow( sender , e );
		}
		private void listViewSHOUT_MouseCaptureChanged(object sender, System.EventArgs e)
		{
			SHOUTcastMode.DestroyAllEditWindow( true );
		}
		private void listViewSHOUT_ColumnWidthChanging(object sender, System.Windows.Forms.ColumnWidthChangingEventArgs e)
		{
			// Column resizing closes SHOUTcastMode's edit windows, as capture loss does.
			SHOUTcastMode.DestroyAllEditWindow( true );
		}
		private void buttonSHOUTWeb_Click(object sender, System.EventArgs e)
		{
			try{
				// Process.Start with an address opens it through the shell's default handler; any
				// exception is caught and discarded, so the form is left unchanged if the launch
				// fails.
				Process.Start("http://www.shoutcast.com/");
			}
			catch{}
		}
		private void comboBoxNetIPAuto_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			NetWorkMode.IPAddressModeSet( sender , e );
			// ParamUpdated follows the IP mode change, as on the other pages.
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetIPAdd_Enter(object sender, System.EventArgs e)
		{
			// When focus enters the container box, it moves on to the next tab stop: forward, tab
			// stops only, into nested controls and wrapping around.
			SelectNextControl(ActiveControl,true,true,true,true);
		}
		private void textBoxNetIPAd1_Leave(object sender, System.EventArgs e)
		{
			// The first octet is range-checked against 1..223 when focus leaves, while later
			// octets use 0..255.
			NetWorkMode.CheckMinAddress( sender , 1 , 223 );
		}
		private void textBoxNetIPAd1_TextChanged(object sender, System.EventArgs e)
		{
			// The order on each edit is an extra check (first two octets only), then the range
			// check with possible focus forwarding, then storing the octet, then ParamUpdated.
			NetWorkMode.ChekAddress169( sender );

			if ( NetWorkMode.CheckMaxAddress( sender , 1 , 223 ) ) {
				// Focus is forwarded only when CheckMaxAddress returns true.
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetIPAddress1( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetIPAd2_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetIPAd2_TextChanged(object sender, System.EventArgs e)
		{
			NetWorkMode.ChekAddress254( sender );

			if ( NetWorkMode.CheckMaxAddress( sender , 0 , 255 ) ) {
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetIPAddress2( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetIPAd3_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetIPAd3_TextChanged(object sender, System.EventArgs e)
		{
			if ( NetWorkMode.CheckMaxAddress( sender , 0 , 255 ) ) {
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetIPAddress3( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetIPAd4_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetIPAd4_TextChanged(object sender, System.EventArgs e)
		{
			// In the fourth box the result of CheckMaxAddress is ignored, so focus is never
			// forwarded from it.
			NetWorkMode.CheckMaxAddress( sender , 0 , 255 );
			NetWorkMode.SetIPAddress4( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetIPAd1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The first octet box filters digits and handles space but does not call
			// TextBoxBackKey.
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
		}
		private void textBoxNetIPAd2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
			// Middle boxes apply all three key handlers: digit filter, space and back key.
			TextBoxBackKey( sender , e );
		}
		private void textBoxNetIPAd3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
			TextBoxBackKey( sender , e );
		}
		private void textBoxNetIPAd4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			// The fourth box does not call TextBoxSpaceKey.
			TextBoxBackKey( sender , e );
		}
		private void textBoxNetSubnetMask_Enter(object sender, System.EventArgs e)
		{
			SelectNextControl(ActiveControl,true,true,true,true);
		}
		private void textBoxNetSubnetMask_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clicking the container also hands focus to the next tab stop, not only entering it.
			SelectNextControl(ActiveControl,true,true,true,true);
		}
		private void textBoxNetSubnet1_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetSubnet1_TextChanged(object sender, System.EventArgs e)
		{
			if ( NetWorkMode.CheckMaxAddress( sender , 0 , 255 ) ) {
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetSubnet1( );
			NetWorkMode.ParamUpdated(true);
		}		
		private void textBoxNetSubnet2_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetSubnet2_TextChanged(object sender, System.EventArgs e)
		{
			if ( NetWorkMode.CheckMaxAddress( sender , 0 , 255 ) ) {
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetSubnet2( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetSubnet3_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetSubnet3_TextChanged(object sender, System.EventArgs e)
		{
			if ( NetWorkMode.CheckMaxAddress( sender , 0 , 255 ) ) {
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetSubnet3( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetSubnet4_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetSubnet4_TextChanged(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMaxAddress( sender , 0 , 255 );
			NetWorkMode.SetSubnet4( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetSubnet1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
		}
		private void textBoxNetSubnet2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
			TextBoxBackKey( sender , e );
		}
		private void textBoxNetSubnet3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
			TextBoxBackKey( sender , e );
		}
		private void textBoxNetsubnet4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxBackKey( sender , e );
		}
		private void textBoxNetGateWay_Enter(object sender, System.EventArgs e)
		{
			SelectNextControl(ActiveControl,true,true,true,true);
		}
		private void textBoxNetGateway1_Leave(object sender, System.EventArgs e)
		{
			// The gateway's first octet uses the same 1..223 range as the IP address, and
			// ChekGateway169 runs before its range check.
			NetWorkMode.CheckMinAddress( sender , 1 , 223 );
		}
		private void textBoxNetGateway1_TextChanged(object sender, System.EventArgs e)
		{
			NetWorkMode.ChekGateway169( sender );

			if ( NetWorkMode.CheckMaxAddress( sender , 1 , 223 ) ) {
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetNetGateway1( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetGateway2_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetGateway2_TextChanged(object sender, System.EventArgs e)
		{
			// The second gateway octet gets its extra check before the range check, matching the
			// IP address's second octet.
			NetWorkMode.ChekGateway254( sender );
		
			if ( NetWorkMode.CheckMaxAddress( sender , 0 , 255 ) ) {
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetNetGateway2( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetGateway3_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetGateway3_TextChanged(object sender, System.EventArgs e)
		{
			if ( NetWorkMode.CheckMaxAddress( sender , 0 , 255 )) {
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetNetGateway3( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetGateway4_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetGateway4_TextChanged(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMaxAddress( sender , 0 , 255 );
			NetWorkMode.SetNetGateway4( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetGateway1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
		}
		private void textBoxNetGateway2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
			TextBoxBackKey( sender , e );
		}
		private void textBoxNetGateway3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
			TextBoxBackKey( sender , e );
		}
		private void textBoxNetGateway4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxBackKey( sender , e );
		}
		private void textBoxNetDNS_Enter(object sender, System.EventArgs e)
		{
			SelectNextControl(ActiveControl,true,true,true,true);
		}
		private void textBoxNetDNS1_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 1 , 223 );
		}
		private void textBoxNetDNS1_TextChanged(object sender, System.EventArgs e)
		{
			// The primary DNS boxes follow the same pattern: extra checks on octets one and two,
			// forwarding on one to three, none on four.
			NetWorkMode.ChekPrimaryDNS169( sender );

			if ( NetWorkMode.CheckMaxAddress( sender , 1 , 223 ) ) {
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetNetDns1( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetDNS2_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetDNS2_TextChanged(object sender, System.EventArgs e)
		{
			NetWorkMode.ChekPrimaryDNS254( sender);

			if ( NetWorkMode.CheckMaxAddress( sender , 0 , 255 ) ) {
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetNetDns2( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetDNS3_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetDNS3_TextChanged(object sender, System.EventArgs e)
		{
			if ( NetWorkMode.CheckMaxAddress( sender , 0 , 255 ) ) {
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetNetDns3( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetDNS4_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetDNS4_TextChanged(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMaxAddress( sender , 0 , 255 );
			NetWorkMode.SetNetDns4( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetDNS1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
		}
		private void textBoxNetDNS2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
			TextBoxBackKey( sender , e );
		}
		private void textBoxNetDNS3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
			TextBoxBackKey( sender , e );
		}
		private void textBoxNetDNS4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxBackKey( sender , e );
		}
		private void textBoxNetSecDNS_Enter(object sender, System.EventArgs e)
		{
			SelectNextControl(ActiveControl,true,true,true,true);
		}
		private void textBoxNetSecDNS1_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 1 , 223 );
		}
		private void textBoxNetSecDNS1_TextChanged(object sender, System.EventArgs e)
		{
			// The secondary DNS boxes repeat the primary DNS pattern with their own check and
			// setter methods.
			NetWorkMode.ChekSecDNS169( sender);

			if ( NetWorkMode.CheckMaxAddress( sender , 1 , 223 ) ) {
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetNetSecDns1( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetSecDNS2_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetSecDNS2_TextChanged(object sender, System.EventArgs e)
		{
			NetWorkMode.ChekSecDNS254( sender );

			if ( NetWorkMode.CheckMaxAddress( sender , 0 , 255 ) ) {
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetNetSecDns2(  );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetSecDNS3_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetSecDNS3_TextChanged(object sender, System.EventArgs e)
		{
			if ( NetWorkMode.CheckMaxAddress( sender , 0 , 255 ) ) {
				TextBoxForword( sender , e );
			}
			NetWorkMode.SetNetSecDns3( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetSecDNS4_Leave(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMinAddress( sender , 0 , 255 );
		}
		private void textBoxNetSecDNS4_TextChanged(object sender, System.EventArgs e)
		{
			NetWorkMode.CheckMaxAddress( sender , 0 , 255 );
			NetWorkMode.SetNetSecDns4( );
			NetWorkMode.ParamUpdated(true);
		}
		private void textBoxNetSecDNS1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
		}
		private void textBoxNetSecDNS2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
			TextBoxBackKey( sender , e );
		}
		private void textBoxNetSecDNS3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxSpaceKey( sender , e );
			TextBoxBackKey( sender , e );
		}
		private void textBoxNetSecDNS4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyNumberCheck( sender , e );
			TextBoxBackKey( sender , e );
		}
		/// <summary>
		/// Every octet box's KeyPress handler calls this filter first.
		/// </summary>
		private void KeyNumberCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Any character outside '0'..'9' is a candidate for suppression.
			if (('0'>e.KeyChar) || ('9'<e.KeyChar)) {
				// Backspace (0x08) is let through so digits can be deleted; any other non-digit,
				// such as 'a' or '.', is marked Handled and never reaches the text box.
				if (e.KeyChar!=0x08) {
					e.Handled=true;
				}
			}
		}
	}
}
