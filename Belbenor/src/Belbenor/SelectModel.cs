/*
 * Shows a dialog that lists AV receivers reported by the IPSTRSettings discovery events and passes
 * the chosen receiver's cookie to SelectModel on that interface. When the ChangeAvReceiver
 * registry value is 0 or absent, the form starts off screen while a splash window stays up. The
 * first receiver found closes the splash and brings the form back, and a search that ends with
 * nothing found offers Exit or Retry. With the FirstlyDiscoveredOnly option on, the first receiver
 * found is selected without user input. After the dialog closes, the caller reads the outcome
 * through IsIPSTRSelected.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Threading;

using IPSTRDataIFLib;

using Belbenor;

namespace Belbenor
{
    public partial class SelectModel : Form
    {
        /// <summary>
        /// Used here only to post the close request to the splash window.
        /// </summary>
        [DllImport("user32.dll")]
        static extern uint PostMessage(IntPtr window, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// A private message number above WM_USER; together with wParam SPLASH_MSG_CLOSE, it is
        /// what the splash window is sent.
        /// </summary>
        const int WM_USER_SPLASH = 0x0400 + 1;
        private const int SPLASH_MSG_CLOSE = 10;

        // AVR指定
        IPSTRSettings m_DataIF;
        /// <summary>
        /// Read by IsIPSTRSelected; set true only after SelectModel on the interface succeeds.
        /// </summary>
        bool m_bIPSTRSelected = false;

        // FirstlyDiscoveredOnly情報
        const String REG_VENDORNAME = "Sony Corporation";
        const String REG_PRODUCTNAME = "ESUtility";
        /// <summary>
        /// Loaded from the registry and shown in checkBox_FDO; when true and ChangeAvReceiver is 0,
        /// the first receiver found is taken without showing the list.
        /// </summary>
        bool m_bFirstlyDiscoveredOnly = false;
        bool m_bChangeAvReceiver = false;

        IntPtr m_hWndSplash;
        /// <summary>
        /// (-1, -1) means the form is on screen; any other value is the place to return to after
        /// SelectModel_Load moved the form off screen.
        /// </summary>
        Point m_oldLocation = new Point(-1, -1);

        //////////////////////////////////////////////////////////////////////
        // レジストリ情報 [Firstly Discovered Only]
        //////////////////////////////////////////////////////////////////////

        bool LoadFromReg()
        {
            // A missing key leaves both flags false and unticks the box; a missing value reads as
            // 0.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + REG_VENDORNAME + @"\" + REG_PRODUCTNAME);
            if (key == null)
            {
                checkBox_FDO.Checked = false;
                return false;
            }

            // FirstlyDicoveredOnly読込み
            int value = (int)key.GetValue("FirstlyDiscoveredOnly", 0);
            m_bFirstlyDiscoveredOnly = value == 0 ? false : true;
            checkBox_FDO.Checked = m_bFirstlyDiscoveredOnly;

            // ChangeAvReceiver
            value = (int)key.GetValue("ChangeAvReceiver", 0);
            if (value != 0)
            {
                m_bChangeAvReceiver = true;
            }
            else
            {
                m_bChangeAvReceiver = false;
            }

            key.Close();

            return true;
        }

        void SaveToReg()
        {
            // CreateSubKey opens the key or creates it. ChangeAvReceiver is reset to 0, so the
            // next start hides the form again and may auto-select.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + REG_VENDORNAME + @"\" + REG_PRODUCTNAME);
            if (key == null)
            {
                return;
            }

            // FirstlyDiscoveredOnly保存
            int value = checkBox_FDO.Checked ? 1 : 0;
            key.SetValue("FirstlyDiscoveredOnly", value);
            key.SetValue("ChangeAvReceiver", 0);

            key.Close();
        }

        /////////////////////////////////////////////////////////////////////////
        // IPSTR Data IF callback
        /////////////////////////////////////////////////////////////////////////

        void SearchCompleted()
        {
            // An empty list while the form is still off screen means nothing was found before the
            // form appeared, so the user must exit or retry; result 2 is the Retry button.
            if (listView_Model.Items.Count == 0)
            {
                label_NotFound.Visible = true;
                if (m_oldLocation != new Point(-1, -1))
                {
                    CustomMessageBox msgbox = new CustomMessageBox();
                    msgbox.Text = "ES Utility";
                    msgbox.SetMessage(Belbenor.Properties.Resources.NoAVRcvFound);
                    msgbox.SetButton1Title("Exit");
                    msgbox.SetButton2Title("Retry");
                    msgbox.TopMost = true;
                    msgbox.ShowInTaskbar = true;
                    msgbox.ShowDialog();
                    if (msgbox.GetClickedResult() == 2)
                    {
                        button_Rescan.Enabled = false;
                        button_OK.Enabled = false;
                        label_NotFound.Visible = false;
                        try
                        {
                            m_DataIF.StartSearch();
                        }
                        catch (Exception)
                        {
                            // No search runs, so no completion comes: the error is shown and,
                            // as with Exit, nothing is selected.
                            ErrorMsgBox.Show();
                            m_bIPSTRSelected = false;
                            CloseDialog();
                        }
                    }
                    else
                    {
                        m_bIPSTRSelected = false;
                        CloseDialog();
                    }
                    return;
                }
            }
            // Rescan is offered once a search ends with results, or with the form already visible.
            button_Rescan.Enabled = true;
        }

        void IPSTRDiscovered(int nCookie, String strModelName, String strIPAddr)
        {
            // At most 10 receivers are listed; later reports are dropped.
            if (listView_Model.Items.Count >= 10)
            {
                return;
            }

            if (m_bFirstlyDiscoveredOnly && !m_bChangeAvReceiver)
            {
                try
                {
                    m_DataIF.SelectModel(nCookie);

                    // 追加NW確立[2度目以降同じIPアドレスで受信できなくなるため]
                    Thread.Sleep(5000);
                }
                catch (Exception)
                {
                    // If selecting fails, this receiver is skipped and the dialog keeps waiting
                    // for another.
                    return;
                }

                m_bIPSTRSelected = true;
                CloseDialog();
                return;
            }
            if (m_oldLocation != new Point(-1, -1))
            {
                // The first receiver found while the form is hidden closes the splash, puts the
                // form back and resets the sentinel.
                PostMessage(m_hWndSplash, WM_USER_SPLASH, (IntPtr)SPLASH_MSG_CLOSE, IntPtr.Zero);
                Location = m_oldLocation;
                m_oldLocation = new Point(-1, -1);
            }

            int i;
            for (i = 0; i < listView_Model.Items.Count; i++)
            {
                // Tag holds the cookie, which identifies a receiver across repeated reports.
                if ((int)listView_Model.Items[i].Tag == nCookie)
                {
                    // すでにリストにあるユニットだったら何もしない
                    return;
                }
            }

            ListViewItem item = new ListViewItem();

            item.ImageIndex = 0;
            item.Text = strModelName + " " + strIPAddr;
            item.Tag = nCookie;
            listView_Model.Items.Add(item);            
        }

        /////////////////////////////////////////////////////////////////////////
        // パブリックフォーム
        /////////////////////////////////////////////////////////////////////////

        public SelectModel(IPSTRSettings DataIF, IntPtr hWndSplash)
        {
            m_DataIF = DataIF;
            m_hWndSplash = hWndSplash;
            InitializeComponent();

            // The handlers stay attached until CloseDialog removes them.
            m_DataIF.IPSTRDiscovered += new _IIPSTRSettingsEvents_IPSTRDiscoveredEventHandler(IPSTRDiscovered);
            m_DataIF.SearchCompleted += new _IIPSTRSettingsEvents_SearchCompletedEventHandler(SearchCompleted);
        }

        void CloseDialog()
        {
            // Removing through new delegate instances works because delegates compare equal by
            // target and method.
            m_DataIF.IPSTRDiscovered -= new _IIPSTRSettingsEvents_IPSTRDiscoveredEventHandler(IPSTRDiscovered);
            m_DataIF.SearchCompleted -= new _IIPSTRSettingsEvents_SearchCompletedEventHandler(SearchCompleted);
            Close();
        }

        public bool IsIPSTRSelected()
        {
            return m_bIPSTRSelected;
        }

        /////////////////////////////////////////////////////////////////////////
        // イベントハンドラ
        /////////////////////////////////////////////////////////////////////////

        private void SelectModel_Shown(object sender, EventArgs e)
        {
            // These controls stay disabled until a discovery or a search completion enables them.
            button_Rescan.Enabled = false;
            button_OK.Enabled = false;
            label_NotFound.Visible = false;

            try
            {
                m_DataIF.Init();
            }
            catch (Exception )
            {
                ErrorMsgBox.Show();
                // On failure the form closes with nothing selected.
                Close();
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedItems[0] throws when no row is selected; the catch then keeps the dialog
                // open, as it also does when SelectModel fails.
                int nIndex = listView_Model.SelectedItems[0].Index;
                int nCookie = (int)listView_Model.Items[nIndex].Tag;

                m_DataIF.SelectModel(nCookie);
            }
            catch (Exception )
            {
                return;
            }

            m_bIPSTRSelected = true;
            CloseDialog();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            // This is the only path that saves the checkbox to the registry.
            m_bIPSTRSelected = false;
            SaveToReg();
            CloseDialog();
        }

        private void button_Rescan_Click(object sender, EventArgs e)
        {
            Rescan();
        }
        private void Rescan()
        {
            button_Rescan.Enabled = false;
            button_OK.Enabled = false;
            label_NotFound.Visible = false;

            // Earlier entries are dropped so the new search builds the list afresh.
            listView_Model.Clear();

            try
            {
                m_DataIF.Init();                
            }
            catch (Exception )
            {
                // No search runs, so Rescan is offered again.
                ErrorMsgBox.Show();
                button_Rescan.Enabled = true;
            }
        }

        private void listView_Model_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The index is unused; reading SelectedItems[0] only tests whether a row is
                // selected.
                int nIndex = listView_Model.SelectedItems[0].Index;
            }
            catch (Exception )
            {
                button_OK.Enabled = false;
                return;
            }

            button_OK.Enabled = true;
        }

        private void SelectModel_Load(object sender, EventArgs e)
        {
            checkBox_FDO.Text = Belbenor.Properties.Resources.SelectModelFirstlyDiscoveredOnly;

            Text = Belbenor.Properties.Resources.SelectModelCaption;

            LoadFromReg();

            label_NotFound.Text = Belbenor.Properties.Resources.NoAVRcvFound;

            // The form is hidden off screen only on a normal start; when changing receivers the
            // list is shown at once.
            if (!m_bChangeAvReceiver)
            {
                m_oldLocation = Location;
                Location = new Point(-1000, -500);
            }
        }

        private void listView_Model_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click here and Enter on the form or in the list all act like the Select
            // button.
            button_OK_Click(sender, e);
        }

        private void SelectModel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                button_OK_Click(sender, e);
            }
        }

        private void listView_Model_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                button_OK_Click(sender, e);
            }
        }
    }
}
