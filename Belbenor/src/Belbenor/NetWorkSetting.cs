/*
 * Holds a unit's network settings, shows them on a Windows Forms settings page, and writes edits
 * back through an IPSTRSettings interface. Init must run first: it takes the page's controls from
 * the passed structure and sizes the client table at ten rows. GetDataFromIF reads a
 * NETWORK_SETTINGS block into private fields and the client table, and DisplayData copies those
 * fields into the controls. The page's event handlers then change the fields one value at a time,
 * each marking the settings as changed, and SetDataToIF copies the fields back into the same block
 * and sends it. Each IPv4 address is kept as two 16-bit halves, so each octet box reads or writes
 * one byte of one half.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using IPSTRDataIFLib;

namespace Belbenor
{
	/// <summary>
	/// ネットワーク設定クラス。
	/// </summary>
	internal class NetWorkSetting
	{
		#region フィールドメンバ
		/// <summary>
		/// リスト情報。
		/// </summary>
		private stctNetWorkSetData[,] m_ConnectListData;
		/// <summary>
		/// 許容クライアント数。
		/// </summary>
		private int m_iConnectCount;
		/// <summary>
		/// MACアドレス。
		/// </summary>
		private int m_iMACAddressUpper;
		/// <summary>
		/// MACアドレス。
		/// </summary>
		private int m_iMACAddressMiddle;
		/// <summary>
		/// MACアドレス。
		/// </summary>
		private int m_iMACAddressLower;
		/// <summary>
		/// IPアドレス。
		/// </summary>
		private int m_iIPAddressUpper;
		/// <summary>
		/// IPアドレス。
		/// </summary>
		private int m_iIPAddressLower;
		/// <summary>
		/// サブネットマスク。
		/// </summary>
		private int m_iSubnetMaskUpper;
		/// <summary>
		/// サブネットマスク。
		/// </summary>
		private int m_iSubnetMaskLower;
		/// <summary>
		/// デフォルトゲイトウエイ。
		/// </summary>
		private int m_iDefaultGatewayUpper;
		/// <summary>
		/// デフォルトゲイトウエイ。
		/// </summary>
		private int m_iDefaultGatewayLower;
		/// <summary>
		/// プライマリDNS。
		/// </summary>
		private int m_iPrimaryDNSUpper;
		/// <summary>
		/// プライマリDNS。
		/// </summary>
		private int m_iPrimaryDNSLower;
		/// <summary>
		/// セカンダリDNS。
		/// </summary>
		private int m_iSecondaryDNSUpper;
		/// <summary>
		/// セカンダリDNS。
		/// </summary>
		private int m_iSecondaryDNSLower;
		/// <summary>
		/// プロキシサーバ設定。
		/// </summary>
		private int m_iProxyServer;
		/// <summary>
		/// プロキシサーバアドレス。
		/// </summary>
		private string m_strProxyAddress;
		/// <summary>
		/// ネットワーク名。
		/// </summary>
		private string m_strNetworkName = "STR-DA6400ES";
		/// <summary>
		/// コネクションフラグ。
		/// </summary>
		private bool m_ConnectionPermit = true;
		/// <summary>
		/// 許容クライアント数。
		/// </summary>
		private int m_iMaxClientSize = 10;
		/// <summary>
		/// IPアドレス設定。
		/// </summary>
		private int m_iIPSetup = 1;
		/// <summary>
		/// プロキシサーバのポート番号。
		/// </summary>
		private int m_iProxyPort = 10080;
		/// <summary>
		/// 次の上限チェックをキャンセルすることを表す。
		/// </summary>
		private bool m_bCancelCheck;
		/// <summary>
		/// ネットワーク設定情報
		/// </summary>
		private strctControl[] m_strctControler;
		/// <summary>
		/// 操作しているリストビューアイテム。
		/// </summary>
		private ListViewItem m_LVITM;
		/// <summary>
		/// 操作しているリストビューサブアイテム。
		/// </summary>
		private ListViewItem.ListViewSubItem m_LVSBITM;
		/// <summary>
		/// UPnPコネクションの操作用ボックス。
		/// </summary>
		private PullDownEdit m_PullDownConnect;
		/// <summary>
		/// UPnP親設定の操作用ボックス。
		/// </summary>
		private PullDownEdit m_PullDownPJoin;
		/// <summary>
		/// マウス位置。
		/// </summary>
		private System.Drawing.Point m_MousePos;
		/// <summary>
		/// テーブルイベントが発行できるかを表す
		/// </summary>
		private bool m_bUpdateParam;
		/// <summary>
		/// 受信中イベントが発行できるかを表す
		/// </summary>
		private bool m_bReceiving;
		/// <summary>
		/// 自動許容フラグ情報。
		/// </summary>
		private stctNetWorkSetData m_iAutoPermission = new stctNetWorkSetData();
		/// <summary>
		/// 操作しているテーブル位置。
		/// </summary>
		private TablePosition m_TablePosition = new TablePosition();
		/// <summary>
		/// ネットワーク名設定ボックス。
		/// </summary>
		private System.Windows.Forms.Label m_labelNetName;
		/// <summary>
		/// IPアドレス設定ボックス。
		/// </summary>
		private System.Windows.Forms.ComboBox m_comboBoxNetIPAuto;

		/// <summary>
		/// ネットワーク第１ＩＰアドレスフィールドのテキストボックス
		/// </summary>
		private System.Windows.Forms.TextBox m_textBoxNetIPAddMain;

		/// <summary>
		/// One text box per octet of the IP address, in order: index 0 shows the high byte of
		/// m_iIPAddressUpper and index 3 the low byte of m_iIPAddressLower. Init fills the array,
		/// and DisplayIpSetupErea and the SetIPAddress methods index it.
		/// </summary>
		private System.Windows.Forms.TextBox[] m_textBoxNetIPAd = new System.Windows.Forms.TextBox[4];
		/// <summary>
		/// ネットワークサブネットマスクフィールドのテキストボックス
		/// </summary>
		private System.Windows.Forms.TextBox m_textBoxNetSubnetMaskMain;

		/// <summary>
		/// Octet boxes of the subnet mask, laid out the same way as the IP address boxes.
		/// </summary>
		private System.Windows.Forms.TextBox[] m_textBoxNetSubnet = new System.Windows.Forms.TextBox[4];
		/// <summary>
		/// ネットワークゲートウエイフィールドのテキストボックス
		/// </summary>
		private System.Windows.Forms.TextBox m_textBoxNetGateWayMain;

		/// <summary>
		/// Octet boxes of the default gateway, laid out the same way as the IP address boxes.
		/// </summary>
		private System.Windows.Forms.TextBox[] m_textBoxNetGateway = new System.Windows.Forms.TextBox[4];
		/// <summary>
		/// ネットワークＤＮＳアドレスフィールドのテキストボックス
		/// </summary>
		private System.Windows.Forms.TextBox m_textBoxNetDNSMain;

		/// <summary>
		/// Octet boxes of the primary DNS server, laid out the same way as the IP address boxes.
		/// </summary>
		private System.Windows.Forms.TextBox[] m_textBoxNetDNS = new System.Windows.Forms.TextBox[4];
		/// <summary>
		/// ネットワークセカンダリＤＮＳアドレスフィールドのテキストボックス
		/// </summary>
		private System.Windows.Forms.TextBox m_textBoxNetSecDNSMain;

		/// <summary>
		/// Octet boxes of the secondary DNS server, laid out the same way as the IP address boxes.
		/// </summary>
		private System.Windows.Forms.TextBox[] m_textBoxNetSecDNS = new System.Windows.Forms.TextBox[4];

		/// <summary>
		/// Dot labels between the four IP octet boxes. IPAddressModeSet recolours these together
		/// with the boxes, as it does the four dot arrays below.
		/// </summary>
		private System.Windows.Forms.Label[] labelNetIpDot = new Label[3];

		private System.Windows.Forms.Label[] labelNetSubDot = new Label[3];

		private System.Windows.Forms.Label[] labelNetGADot = new Label[3];

		private System.Windows.Forms.Label[] labelNetPriDot = new Label[3];

		private System.Windows.Forms.Label[] labelNetSecDot = new Label[3];
		/// <summary>
		/// ＭＡＣアドレス設定ボックス。
		/// </summary>
		private System.Windows.Forms.Label m_labelMACAddress;
		/// <summary>
		/// プロキシサーバ設定ボックス。
		/// </summary>
		private System.Windows.Forms.ComboBox m_comboBoxNetProxyOnOff;
		/// <summary>
		/// プロキシサーバアドレス設定ボックス。
		/// </summary>
		private System.Windows.Forms.TextBox m_textBoxNetProxyAddress;
		/// <summary>
		/// ネットワークプロキシ
		/// </summary>
		private System.Windows.Forms.TextBox m_textBoxNetProxyPort;
		/// <summary>
		/// クライアント情報リストビュー。
		/// </summary>
		private System.Windows.Forms.ListView m_listViewNetClientConnect;
		/// <summary>
		/// リストビューのアイテム。
		/// </summary>
		private System.Windows.Forms.ListViewItem[] m_Item;
		/// <summary>
		/// 自動許容操作用ボックス
		/// </summary>
		private System.Windows.Forms.ComboBox m_comboBoxNetAutoPerm;
		#endregion

		#region IStrDataIFメンバ
		/// <summary>
		/// Interface used for both reads and writes. It comes from the structure passed to Init, so
		/// GetDataFromIF and SetDataToIF need Init to have run.
		/// </summary>
		private IPSTRDataIFLib.IPSTRSettings m_iStrDataIF;
		/// <summary>
		/// The settings block last read or sent. It is kept between calls because SetDataToIF sends
		/// every client field except the connection flag back exactly as held here. A null m_Client
		/// means nothing has been read yet.
		/// </summary>
		private IPSTRDataIFLib.NETWORK_SETTINGS m_pNetworkSetting;
		#endregion

		/// <summary>
		/// ネットワーク設定機能を初期化する。
		/// </summary>
		/// <param name="NetWorkCtl">ネットワーク設定クラスが持つフォームコントロールのストラクチャ</param>
		public void Init(strctNetWorkControl NetWorkCtl)
		{
			// Every control reference must be set here before any other method runs, because
			// DisplayData and the handlers use them directly.
			m_iStrDataIF = NetWorkCtl.iStrDataIF;

			// ネットワーク設定コントロールを保持する。
			m_labelNetName = NetWorkCtl.textBoxNetName;
			m_comboBoxNetIPAuto = NetWorkCtl.comboBoxNetIPAuto;
			m_textBoxNetIPAddMain = NetWorkCtl.textBoxNetIPAdd;
			m_textBoxNetIPAd[0] = NetWorkCtl.textBoxNetIPAd1;
			m_textBoxNetIPAd[1] = NetWorkCtl.textBoxNetIPAd2;
			m_textBoxNetIPAd[2] = NetWorkCtl.textBoxNetIPAd3;
			m_textBoxNetIPAd[3] = NetWorkCtl.textBoxNetIPAd4;
			m_textBoxNetSubnetMaskMain = NetWorkCtl.textBoxNetSubnetMask;
			m_textBoxNetSubnet[0] = NetWorkCtl.textBoxNetSubnet1;
			m_textBoxNetSubnet[1] = NetWorkCtl.textBoxNetSubnet2;
			m_textBoxNetSubnet[2] = NetWorkCtl.textBoxNetSubnet3;
			m_textBoxNetSubnet[3] = NetWorkCtl.textBoxNetSubnet4;
			m_textBoxNetGateWayMain = NetWorkCtl.textBoxNetGateWay;
			m_textBoxNetGateway[0] = NetWorkCtl.textBoxNetGateway1;
			m_textBoxNetGateway[1] = NetWorkCtl.textBoxNetGateway2;
			m_textBoxNetGateway[2] = NetWorkCtl.textBoxNetGateway3;
			m_textBoxNetGateway[3] = NetWorkCtl.textBoxNetGateway4;
			m_textBoxNetDNSMain = NetWorkCtl.textBoxNetDNS;
			m_textBoxNetDNS[0] = NetWorkCtl.textBoxNetDNS1;
			m_textBoxNetDNS[1] = NetWorkCtl.textBoxNetDNS2;
			m_textBoxNetDNS[2] = NetWorkCtl.textBoxNetDNS3;
			m_textBoxNetDNS[3] = NetWorkCtl.textBoxNetDNS4;
			m_textBoxNetSecDNSMain = NetWorkCtl.textBoxNetSecDNS;
			m_textBoxNetSecDNS[0] = NetWorkCtl.textBoxNetSecDNS1;
			m_textBoxNetSecDNS[1] = NetWorkCtl.textBoxNetSecDNS2;
			m_textBoxNetSecDNS[2] = NetWorkCtl.textBoxNetSecDNS3;
			m_textBoxNetSecDNS[3] = NetWorkCtl.textBoxNetSecDNS4;
			labelNetIpDot[0] = NetWorkCtl.labelNetIpDot1;
			labelNetIpDot[1] = NetWorkCtl.labelNetIpDot2;
			labelNetIpDot[2] = NetWorkCtl.labelNetIpDot3;
			labelNetSubDot[0] = NetWorkCtl.labelNetSubDot1;
			labelNetSubDot[1] = NetWorkCtl.labelNetSubDot2;
			labelNetSubDot[2] = NetWorkCtl.labelNetSubDot3;
			labelNetGADot[0] = NetWorkCtl.labelNetGADot1;
			labelNetGADot[1] = NetWorkCtl.labelNetGADot2;
			labelNetGADot[2] = NetWorkCtl.labelNetGADot3;
			labelNetPriDot[0] = NetWorkCtl.labelNetPriDot1;
			labelNetPriDot[1] = NetWorkCtl.labelNetPriDot2;
			labelNetPriDot[2] = NetWorkCtl.labelNetPriDot3;
			labelNetSecDot[0] = NetWorkCtl.labelNetSecDot1;
			labelNetSecDot[1] = NetWorkCtl.labelNetSecDot2;
			labelNetSecDot[2] = NetWorkCtl.labelNetSecDot3;
			m_labelMACAddress = NetWorkCtl.textBoxMACAddress;
			m_comboBoxNetProxyOnOff = NetWorkCtl.comboBoxNetProxyOnOff;
			m_textBoxNetProxyAddress = NetWorkCtl.textBoxNetProxyAddress;
			m_textBoxNetProxyPort = NetWorkCtl.textBoxNetProxyPort;
			m_listViewNetClientConnect = NetWorkCtl.listViewNetClientConnect;
			m_comboBoxNetAutoPerm = NetWorkCtl.comboBoxNetAutoPerm;

			// 処理固有のメンバを初期化する。
			m_iConnectCount = m_iMaxClientSize;

			// リストビューの見た目を設定する。
			m_listViewNetClientConnect.View = View.Details;
			// LabelEdit lets the list raise label-edit events. AppearEditWindow has the signature
			// of such a handler and uses it to open the connection editor.
			m_listViewNetClientConnect.LabelEdit = true;
			// OwnerDraw makes the list raise draw events. DrawSubItem has that handler's
			// signature: it sets the colours and then asks for default drawing.
			m_listViewNetClientConnect.OwnerDraw = true;

			// クライアント情報の領域。最大10インスタンス
			m_strctControler = new strctControl[m_iConnectCount];

			// リストビューのコントロールを初期化する。
			m_Item = new ListViewItem[m_iConnectCount];
			// The column order fixes the sub-item indexes used throughout: 0 is the name, 1 the IP
			// address, 2 the MAC address and 3 the connection flag.
			m_listViewNetClientConnect.Columns.Add("Name", 133, HorizontalAlignment.Center);
			m_listViewNetClientConnect.Columns.Add("IP Address", 120, HorizontalAlignment.Center);
			m_listViewNetClientConnect.Columns.Add("MAC Address", 145, HorizontalAlignment.Center);
			m_listViewNetClientConnect.Columns.Add("Connection", 90, HorizontalAlignment.Center);

			for (int i = 0; i < m_Item.Length; i++)
			{
				// Even rows (0, 2, 4, ...) get a light blue background and odd rows keep the
				// list's default, which gives striped rows. DrawSubItem reapplies the blue on even
				// rows.
				if (i % 2 == 0)
				{
					// Each row starts with five empty sub-items, one more than the four columns,
					// so SubItems[0] to [3] exist before any data arrives.
					m_Item[i] = new ListViewItem(
						new string[] { null, "", "", "", "" },
						-1, Color.Empty, Color.FromArgb(0xD9, 0xE7, 0xF7), null
					);
				}
				else
				{
					m_Item[i] = new ListViewItem(
						new string[] { null, "", "", "", "" },
						-1, Color.Empty, Color.Empty, null
					);
				}
			}

			// リストビューにアイテムを登録する。
			for (int i = 0; i < m_Item.Length; i++)
			{
				// Rows are added only here. Later code changes only their sub-item text, so row i
				// of the list stays in step with row i of m_ConnectListData and m_Item.
				m_listViewNetClientConnect.Items.Add(m_Item[i]);
			}

			// クライアントの設定を行う。
			m_ConnectListData = new stctNetWorkSetData[m_iConnectCount, 5];
		}

		/// <summary>
		/// パラメータ変更有無フラグを設定する。
		/// </summary>
		/// <param name="bflag">パラメータ</param>
		public void ParamUpdated(bool bflag)
		{
			// Every edit handler in this class passes true. Only a caller outside it can pass
			// false to reset the flag.
			m_bUpdateParam = bflag;
		}

		/// <summary>
		/// パラメータ変更有無フラグを取得する。
		/// </summary>
		/// <returns>パラメータ</returns>
		public bool IsParamUpdated()
		{
			return m_bUpdateParam;
		}

		/// <summary>
		/// IPSTRから情報を取得する。
		/// </summary>
		/// <param name="iFromIPSTR">0:IPSTRから 1:コンフィグファイルから</param>
		/// <returns>成功か失敗か</returns>
		public bool GetDataFromIF(int iFromIPSTR)
		{
			try
			{
				// m_bReceiving stays true from here to the end of DisplayData. While it is set,
				// IPAddressModeSet does not replace the addresses, and Check169 and Check254
				// accept any value while the read values are put into the controls.
				m_bReceiving = true;
				// The block is written straight into m_pNetworkSetting and kept there, so a later
				// SetDataToIF sends back the client data read here.
				m_iStrDataIF.GetNetworkSettings(out m_pNetworkSetting, iFromIPSTR);

				// DLNAからの情報を取得する。
				m_strNetworkName = m_pNetworkSetting.m_strNetwork_Name;
				// Reads the first m_iConnectCount clients, so a shorter client array throws and
				// the read fails. Each client is copied as raw numbers into m_strctControler and
				// as display strings into columns 0 to 3 of m_ConnectListData, which is the form
				// DisplayData shows.
				for (int i = 0; i < m_iConnectCount; i++)
				{
					// 構造体からリストに置き換える。
					m_strctControler[i].strName = m_pNetworkSetting.m_Client[i].m_strName;
					m_strctControler[i].iIPAddressUpper = m_pNetworkSetting.m_Client[i].m_IPAddress.m_nUpper;
					m_strctControler[i].iIPAddressLower = m_pNetworkSetting.m_Client[i].m_IPAddress.m_nLower;
					m_strctControler[i].iMACAddressUpper = m_pNetworkSetting.m_Client[i].m_MacAddress.m_nUpper;
					m_strctControler[i].iMACAddressMiddle = m_pNetworkSetting.m_Client[i].m_MacAddress.m_nMiddle;
					m_strctControler[i].iMACAddressLower = m_pNetworkSetting.m_Client[i].m_MacAddress.m_nLower;
					m_strctControler[i].iConnection = m_pNetworkSetting.m_Client[i].m_nConnection;

					// リスト情報に置き換える。
					m_ConnectListData[i, 0].SetData(m_strctControler[i].strName);
					m_ConnectListData[i, 1].SetData(m_strctControler[i].GetIPAddressString());
					m_ConnectListData[i, 2].SetData(m_strctControler[i].GetMACAddressString());
					// Column 3 holds the connection flag as a number: 0 shows as Permit and 1 as
					// Deny through ToConnectString.
					m_ConnectListData[i, 3].SetData(m_strctControler[i].iConnection);
				}

				m_iMACAddressUpper = m_pNetworkSetting.m_MacAddress.m_nUpper;
				m_iMACAddressMiddle = m_pNetworkSetting.m_MacAddress.m_nMiddle;
				m_iMACAddressLower = m_pNetworkSetting.m_MacAddress.m_nLower;

				// The stored value is later used by DisplayData directly as the IP-mode combo
				// index.
				m_iIPSetup = m_pNetworkSetting.m_nIPSetup;
				m_iIPAddressUpper = m_pNetworkSetting.m_IPAddress.m_nUpper;
				m_iIPAddressLower = m_pNetworkSetting.m_IPAddress.m_nLower;
				m_iSubnetMaskUpper = m_pNetworkSetting.m_SubnetMask.m_nUpper;
				m_iSubnetMaskLower = m_pNetworkSetting.m_SubnetMask.m_nLower;
				m_iDefaultGatewayUpper = m_pNetworkSetting.m_DefaultGateway.m_nUpper;
				m_iDefaultGatewayLower = m_pNetworkSetting.m_DefaultGateway.m_nLower;
				m_iPrimaryDNSUpper = m_pNetworkSetting.m_PrimaryDNS.m_nUpper;
				m_iPrimaryDNSLower = m_pNetworkSetting.m_PrimaryDNS.m_nLower;
				m_iSecondaryDNSUpper = m_pNetworkSetting.m_SecondaryDNS.m_nUpper;
				m_iSecondaryDNSLower = m_pNetworkSetting.m_SecondaryDNS.m_nLower;
				m_iProxyServer = m_pNetworkSetting.m_nProxyServer;
				m_strProxyAddress = m_pNetworkSetting.m_strProxyAddress;
				m_iProxyPort = m_pNetworkSetting.m_nProxyPort;
				// Stored as a number. DisplayData uses it directly as the auto-permission combo
				// index.
				m_iAutoPermission.SetData(m_pNetworkSetting.m_nAutoPermission);
			}
			catch
			{
				// Any failure, COM or indexing, ends up here. Fields assigned before the failure
				// keep their new values, and m_bReceiving stays true until DisplayData runs.
				return false;
			}

			return true;
		}

		/// <summary>
		/// テストデータを挿入する。
		/// </summary>
		void SetTestData()
		{
			m_strctControler[0].strName = "PSP1";
			m_strctControler[0].iIPAddressUpper = 49320;
			m_strctControler[0].iIPAddressLower = 356;
			m_strctControler[0].iMACAddressUpper = 19;
			m_strctControler[0].iMACAddressMiddle = 43476;
			m_strctControler[0].iMACAddressLower = 4659;
			m_strctControler[0].iConnection = 0;

			m_ConnectListData[0, 0].SetData(m_strctControler[0].strName);
			m_ConnectListData[0, 1].SetData(m_strctControler[0].GetIPAddressString());
			m_ConnectListData[0, 2].SetData(m_strctControler[0].GetMACAddressString());
			m_ConnectListData[0, 3].SetData(m_strctControler[0].iConnection);

			m_strctControler[1].strName = "PSP2";
			m_strctControler[1].iIPAddressUpper = 49321;
			m_strctControler[1].iIPAddressLower = 357;
			m_strctControler[1].iMACAddressUpper = 19;
			m_strctControler[1].iMACAddressMiddle = 43476;
			m_strctControler[1].iMACAddressLower = 4659;
			m_strctControler[1].iConnection = 1;

			m_ConnectListData[1, 0].SetData(m_strctControler[1].strName);
			m_ConnectListData[1, 1].SetData(m_strctControler[1].GetIPAddressString());
			m_ConnectListData[1, 2].SetData(m_strctControler[1].GetMACAddressString());
			m_ConnectListData[1, 3].SetData(m_strctControler[1].iConnection);

			m_strctControler[2].strName = "PSP3";
			m_strctControler[2].iIPAddressUpper = 49322;
			m_strctControler[2].iIPAddressLower = 358;
			m_strctControler[2].iMACAddressUpper = 20;
			m_strctControler[2].iMACAddressMiddle = 43477;
			m_strctControler[2].iMACAddressLower = 4660;
			m_strctControler[2].iConnection = 0;

			m_ConnectListData[2, 0].SetData(m_strctControler[2].strName);
			m_ConnectListData[2, 1].SetData(m_strctControler[2].GetIPAddressString());
			m_ConnectListData[2, 2].SetData(m_strctControler[2].GetMACAddressString());
			m_ConnectListData[2, 3].SetData(m_strctControler[2].iConnection);
		}

		/// <summary>
		/// IPSTRに情報を送る。
		/// </summary>
		/// <param name="iToIPSTR">0:IPSTRに 1:コンフィグファイルに</param>
		/// <returns>成功か失敗か</returns>
		public bool SetDataToIF(int iToIPSTR)
		{
			try
			{
				// 一度所存の設定情報を取り込んでから設定された値を渡す -> これをやらないとサーバ情報がクリアされる！？
				if (m_pNetworkSetting.m_Client == null)
				{
					// When no settings have been read yet the client array is still null, so the
					// current settings are fetched from the unit (source 0) first. Only each
					// client's connection flag is overwritten below, from the table, which takes
					// the fetched flags; every other client field goes back exactly as it was
					// read, so skipping this read would send an empty client list.
					m_iStrDataIF.GetNetworkSettings(out m_pNetworkSetting, 0);
					for (int i = 0; i < m_iConnectCount; i++)
					{
						// Any connection flags edited in the table before the first read are
						// replaced here by the fetched ones.
						m_ConnectListData[i, 3].SetData(m_pNetworkSetting.m_Client[i].m_nConnection);
					}
				}

				// From here on, each field of this class overwrites its own part of the block.
				m_pNetworkSetting.m_strNetwork_Name = m_strNetworkName;
				for (int i = 0; i < m_iConnectCount; i++)
				{
					// Only each client's connection flag is taken from the table. Names, addresses
					// and MAC addresses in the block stay as they were read.
					m_pNetworkSetting.m_Client[i].m_nConnection = m_ConnectListData[i, 3].GetData();
				}

				m_pNetworkSetting.m_MacAddress.m_nUpper = m_iMACAddressUpper;
				m_pNetworkSetting.m_MacAddress.m_nMiddle = m_iMACAddressMiddle;
				m_pNetworkSetting.m_MacAddress.m_nLower = m_iMACAddressLower;

				m_pNetworkSetting.m_nIPSetup = m_iIPSetup;
				m_pNetworkSetting.m_IPAddress.m_nUpper = m_iIPAddressUpper;
				m_pNetworkSetting.m_IPAddress.m_nLower = m_iIPAddressLower;
				m_pNetworkSetting.m_SubnetMask.m_nUpper = m_iSubnetMaskUpper;
				m_pNetworkSetting.m_SubnetMask.m_nLower = m_iSubnetMaskLower;
				m_pNetworkSetting.m_DefaultGateway.m_nUpper = m_iDefaultGatewayUpper;
				m_pNetworkSetting.m_DefaultGateway.m_nLower = m_iDefaultGatewayLower;
				m_pNetworkSetting.m_PrimaryDNS.m_nUpper = m_iPrimaryDNSUpper;
				m_pNetworkSetting.m_PrimaryDNS.m_nLower = m_iPrimaryDNSLower;
				m_pNetworkSetting.m_SecondaryDNS.m_nUpper = m_iSecondaryDNSUpper;
				m_pNetworkSetting.m_SecondaryDNS.m_nLower = m_iSecondaryDNSLower;
				m_pNetworkSetting.m_nProxyServer = m_iProxyServer;
				m_pNetworkSetting.m_strProxyAddress = m_strProxyAddress;
				m_pNetworkSetting.m_nProxyPort = m_iProxyPort;
				m_pNetworkSetting.m_nAutoPermission = m_iAutoPermission.GetData();

				// The block is passed by ref, and iToIPSTR chooses the target. An exception from
				// this call, or from any copy above, makes the method return false, possibly with
				// the block already partly updated.
				m_iStrDataIF.PutNetworkSettings(ref m_pNetworkSetting, iToIPSTR);
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// IPアドレスの数値を文字化する
		/// </summary>
		/// <param name="iUpper">上位16bit</param>
		/// <param name="iLower">下位16bit</param>
		/// <returns>数値を文字化したもの</returns>
		string ConvertIPAddressToString(int iUpper, int iLower)
		{
			return iUpper.ToString("X").Insert(2, ".") + iLower.ToString("X").Insert(2, ".");
		}

		/// <summary>
		/// ＭＡＣアドレスの数値を文字化する
		/// </summary>
		/// <param name="iUpper">上位</param>
		/// <param name="iMiddle">中位</param>
		/// <param name="iLower">下位</param>
		/// <returns>数値を文字化したもの</returns>
		string ConvertMACAddressToString(int iUpper, int iMiddle, int iLower)
		{
			// Joins the three 16-bit parts, two MAC bytes each. Example: 0x0012, 0x3456 and 0x789A
			// give "00:12:34:56:78:9A".
			return GetMACAddressString(iUpper) + ":" +
				GetMACAddressString(iMiddle) + ":" + GetMACAddressString(iLower);
		}

		/// <summary>
		/// 数値からＭＡＣアドレス文字列を得る
		/// </summary>
		/// <param name="iData">数値</param>
		/// <returns>ＭＡＣアドレス文字列</returns>
		string GetMACAddressString(int iData)
		{
			// Pads short hex strings to four digits, then puts a colon before the last two.
			// Example: 0x00AB gives "00AB", then "00:AB".
			string strData = iData.ToString("X");
			while (strData.Length != 4)
				strData = "0" + strData;
			return strData.Insert(strData.Length - 2, ":");
		}

		/// <summary>
		/// ネットワーク設定を表示する。
		/// </summary>
		public void DisplayData()
		{
			// Copies the fields to the controls. m_bReceiving, set by GetDataFromIF, is cleared
			// only at the end, so any handler these assignments trigger still sees a read in
			// progress.
			m_labelNetName.Text = m_strNetworkName;
			m_labelMACAddress.Text =
				ConvertMACAddressToString(m_iMACAddressUpper, m_iMACAddressMiddle, m_iMACAddressLower);
			DisplayIpSetupErea();
			// If IPAddressModeSet handles this combo, it runs here with m_bReceiving still set. It
			// therefore keeps the addresses just shown rather than resetting them to the
			// SetMinimumAddress values.
			m_comboBoxNetIPAuto.SelectedIndex = m_iIPSetup;
			// Only 1 counts as on. Any other value shows OFF, which is index 0 in ComboProxy.
			m_comboBoxNetProxyOnOff.SelectedIndex = (m_iProxyServer == 1)
				? (int)ComboProxy.ON : (int)ComboProxy.OFF;
			m_comboBoxNetAutoPerm.SelectedIndex = m_iAutoPermission.GetData();
			m_textBoxNetProxyAddress.Text = m_strProxyAddress;
			m_textBoxNetProxyPort.Text = m_iProxyPort.ToString();

			// A row whose name is null, as after RemoveAll or for an empty slot, is blank in all
			// four cells. Otherwise column 3 shows Permit, Deny, or an empty string for any other
			// flag.
			for (int i = 0; i < m_Item.Length; i++)
			{
				if (m_ConnectListData[i, 0].GetstrData() == null)
				{
					m_Item[i].SubItems[0].Text = "";
					m_Item[i].SubItems[1].Text = "";
					m_Item[i].SubItems[2].Text = "";
					m_Item[i].SubItems[3].Text = "";
				}
				else
				{
					m_Item[i].SubItems[0].Text = m_ConnectListData[i, 0].GetstrData();
					m_Item[i].SubItems[1].Text = m_ConnectListData[i, 1].GetstrData();
					m_Item[i].SubItems[2].Text = m_ConnectListData[i, 2].GetstrData();
					m_Item[i].SubItems[3].Text = m_ConnectListData[i, 3].ToConnectString();
				}
			}
			m_bReceiving = false;
		}

		/// <summary>
		/// IPアドレス設定エリアを表示する
		/// </summary>
		void DisplayIpSetupErea()
		{
			// Each 16-bit half splits into two decimal octets, high byte first. For example,
			// m_iIPAddressUpper 0xC0A8 shows 192 and 168, and m_iIPAddressLower 0x0164 shows 1 and
			// 100. The same split is used for the mask, the gateway and both DNS servers. This
			// also runs when octet text fails to parse, which puts every box back to the stored
			// values.
			int iData = (m_iIPAddressUpper & 0xFF00) >> 8;
			m_textBoxNetIPAd[0].Text = iData.ToString();
			iData = (m_iIPAddressUpper & 0x00FF);
			m_textBoxNetIPAd[1].Text = iData.ToString();
			iData = (m_iIPAddressLower & 0xFF00) >> 8;
			m_textBoxNetIPAd[2].Text = iData.ToString();
			iData = (m_iIPAddressLower & 0x00FF);
			m_textBoxNetIPAd[3].Text = iData.ToString();
			iData = (m_iSubnetMaskUpper & 0xFF00) >> 8;
			m_textBoxNetSubnet[0].Text = iData.ToString();
			iData = (m_iSubnetMaskUpper & 0x00FF);
			m_textBoxNetSubnet[1].Text = iData.ToString();
			iData = (m_iSubnetMaskLower & 0xFF00) >> 8;
			m_textBoxNetSubnet[2].Text = iData.ToString();
			iData = (m_iSubnetMaskLower & 0x00FF);
			m_textBoxNetSubnet[3].Text = iData.ToString();
			iData = (m_iDefaultGatewayUpper & 0xFF00) >> 8;
			m_textBoxNetGateway[0].Text = iData.ToString();
			iData = (m_iDefaultGatewayUpper & 0x00FF);
			m_textBoxNetGateway[1].Text = iData.ToString();
			iData = (m_iDefaultGatewayLower & 0xFF00) >> 8;
			m_textBoxNetGateway[2].Text = iData.ToString();
			iData = (m_iDefaultGatewayLower & 0x00FF);
			m_textBoxNetGateway[3].Text = iData.ToString();
			iData = (m_iPrimaryDNSUpper & 0xFF00) >> 8;
			m_textBoxNetDNS[0].Text = iData.ToString();
			iData = (m_iPrimaryDNSUpper & 0x00FF);
			m_textBoxNetDNS[1].Text = iData.ToString();
			iData = (m_iPrimaryDNSLower & 0xFF00) >> 8;
			m_textBoxNetDNS[2].Text = iData.ToString();
			iData = (m_iPrimaryDNSLower & 0x00FF);
			m_textBoxNetDNS[3].Text = iData.ToString();
			iData = (m_iSecondaryDNSUpper & 0xFF00) >> 8;
			m_textBoxNetSecDNS[0].Text = iData.ToString();
			iData = (m_iSecondaryDNSUpper & 0x00FF);
			m_textBoxNetSecDNS[1].Text = iData.ToString();
			iData = (m_iSecondaryDNSLower & 0xFF00) >> 8;
			m_textBoxNetSecDNS[2].Text = iData.ToString();
			iData = (m_iSecondaryDNSLower & 0x00FF);
			m_textBoxNetSecDNS[3].Text = iData.ToString();
		}


		/// <summary>
		/// Tableのインデックス位置。
		/// </summary>
		private struct TablePosition
		{
			/// <summary>
			/// The list row, 0 to 9 with the default size.
			/// </summary>
			public int Row;
			/// <summary>
			/// The table column. AppearEditWindow only ever sets 3, the connection flag.
			/// </summary>
			public int Colum;
		}

		/// <summary>
		/// TableのRow、Colum情報を渡す。
		/// </summary>
		/// <param name="iRow">行</param>
		/// <param name="iColum">列</param>
		void SetTableIndexPositionData(int iRow, int iColum)
		{
			// Set just before the editor opens and read when DestroyAllEditWindow commits, so the
			// chosen value goes to the row the editor was opened on.
			m_TablePosition.Row = iRow;
			m_TablePosition.Colum = iColum;
		}

		/// <summary>
		/// マウス位置を持ち続ける。
		/// </summary>
		/// <param name="sender">Form</param>
		/// <param name="e">マウスイベント</param>
		public void SetMousePoint(object sender, MouseEventArgs e)
		{
			// Recorded on each mouse event routed here, because the label-edit event that
			// AppearEditWindow handles carries no position. The last recorded point decides which
			// cell was clicked.
			m_MousePos.X = e.X;
			m_MousePos.Y = e.Y;
		}

		/// <summary>
		/// どのフィールドにウインドウを持たせるか。
		/// </summary>
		/// <param name="sender">Form</param>
		/// <param name="e">dummy</param>
		public void AppearEditWindow(object sender, LabelEditEventArgs e)
		{
			// 今のマウスの座標のサブアイテムを参照。
			ListViewItem clickItem = m_listViewNetClientConnect.GetItemAt(m_MousePos.X, m_MousePos.Y);
			// A point outside every row or cell does nothing and leaves any open editor in place.
			if (clickItem == null) return;
			ListViewItem.ListViewSubItem clickSubItem = clickItem.GetSubItemAt(m_MousePos.X, m_MousePos.Y);
			if (clickSubItem == null) return;
			// For a click on column 3, the loop walks the rows until it reaches the clicked one.
			// Each pass stores the clicked cell and flags a change; only the first pass can still
			// find an editor to close.
			for (int i = 0; i < m_Item.Length; i++)
			{
				// Clicks on the name, IP or MAC column of any row only close any open editor and
				// commit its value. Only the connection column (index 3) can be edited.
				if (clickSubItem.Equals(clickItem.SubItems[0]) ||
					clickSubItem.Equals(clickItem.SubItems[1]) ||
					clickSubItem.Equals(clickItem.SubItems[2]))
				{
					DestroyAllEditWindow(true);
					return;
				}
				else
				{
					m_LVITM = clickItem;
					m_LVSBITM = clickSubItem;

					// Closing first commits an open editor to its own m_TablePosition before
					// SetTableIndexPositionData moves the position to the new row.
					DestroyAllEditWindow(true);
					ParamUpdated(true);

					if (clickSubItem.Equals(m_listViewNetClientConnect.Items[i].SubItems[3]))
					{
						// With the values Init sets, m_ConnectionPermit is true and both counts
						// are ten, so the row name decides: a row with no client name gets no
						// editor.
						if (m_ConnectionPermit && m_Item.Length <= m_iMaxClientSize &&
							m_listViewNetClientConnect.Items[i].SubItems[0].Text != "")
						{
							// 列を覚えておく
							SetTableIndexPositionData(i, 3);

							// エディタの表示
							AppearConnectEdit();
						}
						// Stops at the clicked row whether or not an editor opened.
						break;
					}
				}
			}
		}

		/// <summary>
		/// UPnPコネクションの編集ウィンドウを呼び出す
		/// </summary>
		void AppearConnectEdit()
		{
			// Only one connection editor exists at a time; if one is still open, this call does
			// nothing. The editor is built over m_LVSBITM, the cell AppearEditWindow just stored,
			// and offers exactly the two strings SetConnectDlna understands.
			if (m_PullDownConnect == null)
			{
				// 引数を用意
				string[] pullDownConfig = new string[] { "Permit", "Deny" };

				// 設定されたセルの場所から入力用のコントロールを作成・登録
				m_PullDownConnect = new PullDownEdit(m_listViewNetClientConnect, m_LVSBITM, pullDownConfig);

				// イベント登録
				m_PullDownConnect.Choiced += new EventHandler(m_PullDown_Choiced);
				// Choosing an entry commits the value through m_PullDown_Choiced. Losing focus
				// goes to m_PullDownConnect_LostFocus, which closes the editor without saving.
				m_PullDownConnect.LostFocus += new EventHandler(m_PullDownConnect_LostFocus);
			}
		}

		/// <summary>
		/// PullDownConnectがフォーカスを失ったら発行されるイベント。
		/// </summary>
		/// <param name="sender">PullDownConnect</param>
		/// <param name="e">dummy</param>
		private void m_PullDownConnect_LostFocus(object sender, EventArgs e)
		{
			// false discards the choice, so the cell keeps its old flag and text.
			DestroyAllEditWindow(false);
		}

		/// <summary>
		/// プルダウンウインドウで選択したとき
		/// </summary>
		/// <param name="sender">選ばれたウインドウ</param>
		/// <param name="e">データ</param>
		private void m_PullDown_Choiced(object sender, EventArgs e)
		{
			// true stores the chosen string in the table and in the cell text before the editor
			// closes.
			DestroyAllEditWindow(true);
		}

		/// <summary>
		/// 全ての編集ウインドウを破棄(bUpdate=true時は値も更新する)
		/// </summary>
		/// <param name="bUpdateValue">更新するか</param>
		public void DestroyAllEditWindow(bool bUpdateValue)
		{
			// The editor's string is read before Destroy, and the field is then set to null so
			// AppearConnectEdit builds a fresh editor next time. The string goes through
			// SetConnectDlna and back through ToConnectString, so the cell shows Permit or Deny;
			// unknown text becomes Permit, flag 0.
			if (m_PullDownConnect != null)
			{
				if (bUpdateValue)
				{
					m_ConnectListData[m_TablePosition.Row, m_TablePosition.Colum].SetConnectDlna(m_PullDownConnect.GetString());
					m_Item[m_TablePosition.Row].SubItems[m_TablePosition.Colum].Text =
						m_ConnectListData[m_TablePosition.Row, m_TablePosition.Colum].ToConnectString();
					ParamUpdated(true);
				}
				m_PullDownConnect.Destroy();
				m_PullDownConnect = null;
			}
			else if (m_PullDownPJoin != null)
			{
				// The same commit for the other editor field, using the same table position.
				if (bUpdateValue)
				{
					m_ConnectListData[m_TablePosition.Row, m_TablePosition.Colum].SetConnectDlna(m_PullDownPJoin.GetString());
					m_Item[m_TablePosition.Row].SubItems[m_TablePosition.Colum].Text =
						m_ConnectListData[m_TablePosition.Row, m_TablePosition.Colum].ToConnectString();
					ParamUpdated(true);
				}
				m_PullDownPJoin.Destroy();
				m_PullDownPJoin = null;
			}
		}

		/// <summary>
		/// AUTO/MANUALの選択時。
		/// </summary>
		/// <param name="sender">m_comboBoxNetIPAuto</param>
		/// <param name="e">dummy</param>
		public void IPAddressModeSet(object sender, EventArgs e)
		{
			// The selected index itself is stored as the mode and later sent by SetDataToIF. Only
			// the text "Auto" locks the address boxes.
			m_iIPSetup = ((ComboBox)sender).SelectedIndex;
			Color addressColor;
			bool addressEnabled;
			if (((ComboBox)sender).Text == "Auto")
			{
				addressColor = Color.Empty;
				addressEnabled = false;
			}
			else
			{
				addressColor = Color.White;
				addressEnabled = true;
				// When the user switches to a manual mode, every address is reset to the
				// SetMinimumAddress values and shown. During a read, the received addresses are
				// kept.
				if (!m_bReceiving)
				{
					// 下限のアドレスを表示する
					SetMinimumAddress();
					DisplayIpSetupErea();
				}
			}

			// The main boxes, octet boxes and dot labels all get the same colour and enabled
			// state. An empty colour lets Auto show the controls' default, and white marks the
			// boxes as editable.
			m_textBoxNetIPAddMain.BackColor = addressColor;
			m_textBoxNetSubnetMaskMain.BackColor = addressColor;
			m_textBoxNetGateWayMain.BackColor = addressColor;
			m_textBoxNetDNSMain.BackColor = addressColor;
			m_textBoxNetSecDNSMain.BackColor = addressColor;
			m_textBoxNetIPAddMain.Enabled = addressEnabled;
			m_textBoxNetSubnetMaskMain.Enabled = addressEnabled;
			m_textBoxNetGateWayMain.Enabled = addressEnabled;
			m_textBoxNetDNSMain.Enabled = addressEnabled;
			m_textBoxNetSecDNSMain.Enabled = addressEnabled;

			for (int i = 0; i < 4; i++)
			{
				m_textBoxNetIPAd[i].Enabled = addressEnabled;
				m_textBoxNetSubnet[i].Enabled = addressEnabled;
				m_textBoxNetGateway[i].Enabled = addressEnabled;
				m_textBoxNetDNS[i].Enabled = addressEnabled;
				m_textBoxNetSecDNS[i].Enabled = addressEnabled;
				m_textBoxNetIPAd[i].BackColor = addressColor;
				m_textBoxNetSubnet[i].BackColor = addressColor;
				m_textBoxNetGateway[i].BackColor = addressColor;
				m_textBoxNetDNS[i].BackColor = addressColor;
				m_textBoxNetSecDNS[i].BackColor = addressColor;
			}
			for (int i = 0; i < 3; i++)
			{
				labelNetIpDot[i].BackColor = addressColor;
				labelNetSubDot[i].BackColor = addressColor;
				labelNetGADot[i].BackColor = addressColor;
				labelNetPriDot[i].BackColor = addressColor;
				labelNetSecDot[i].BackColor = addressColor;
			}

			ParamUpdated(true);
		}

		/// <summary>
		/// プロキシサーバーの有効無効の切り替え
		/// </summary>
		/// <param name="sender">m_comboBoxNetProxyOnOff</param>
		/// <param name="e">dummy</param>
		public void ProxyEnable(object sender, EventArgs e)
		{
			// Compares the combo text, not its index. Only "ON" enables the address and port boxes
			// and stores 1; any other text stores 0.
			if (m_comboBoxNetProxyOnOff.Text == "ON")
			{
				m_textBoxNetProxyAddress.Enabled = true;
				m_textBoxNetProxyPort.Enabled = true;
				m_iProxyServer = 1;
			}
			else
			{
				m_textBoxNetProxyAddress.Enabled = false;
				m_textBoxNetProxyPort.Enabled = false;
				m_iProxyServer = 0;
			}
			ParamUpdated(true);
		}

		/// <summary>
		/// UPnPコネクション操作用コントロールの有無を表示する。
		/// </summary>
		/// <param name="sender">m_listViewNetClientConnect</param>
		/// <param name="e">dummy</param>
		public void DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			// Only changes are set: Mono's list view redraws on every set, even of the same value.
			// An empty colour reads back as the list's own, so that is what is compared.
			Color connectColor;
			// With the values Init sets this test holds, so the connection column uses the list's
			// own text colour. Otherwise the column turns gray.
			if (m_ConnectionPermit && m_Item.Length <= m_iMaxClientSize)
			{
				connectColor = Color.Empty;
			}
			else
			{
				connectColor = Color.Gray;
			}
			Color shownColor = connectColor.IsEmpty ? ((ListView)sender).ForeColor : connectColor;
			if (((ListView)sender).Items[e.ItemIndex].SubItems[3].ForeColor != shownColor) ((ListView)sender).Items[e.ItemIndex].SubItems[3].ForeColor = connectColor;

			// Repeats Init's stripe on even rows and leaves odd rows as they are.
			if (e.ItemIndex % 2 == 0)
			{
				if (e.SubItem.BackColor != Color.FromArgb(0xD9, 0xE7, 0xF7)) e.SubItem.BackColor = Color.FromArgb(0xD9, 0xE7, 0xF7);
			}

			// The cell is then drawn by the list's default drawing, with the colours set above.
			e.DrawDefault = true;
		}

		/// <summary>
		/// IPアドレス設定１
		/// </summary>
		public void SetIPAddress1()
		{
			// Each address has four setters that map box to byte: box 1 is the high byte of the
			// upper half, box 2 its low byte, box 3 the high byte of the lower half and box 4 its
			// low byte. Text that cannot be parsed leaves the stored half unchanged, but the
			// change flag is set in every case.
			m_iIPAddressUpper = MakeIpSetupFirst(m_iIPAddressUpper, m_textBoxNetIPAd[0].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// IPアドレス設定２
		/// </summary>
		public void SetIPAddress2()
		{
			// Box 2 writes the low byte of the upper half.
			m_iIPAddressUpper = MakeIpSetupSecound(m_iIPAddressUpper, m_textBoxNetIPAd[1].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// IPアドレス設定３
		/// </summary>
		public void SetIPAddress3()
		{
			// Box 3 writes the high byte of the lower half.
			m_iIPAddressLower = MakeIpSetupFirst(m_iIPAddressLower, m_textBoxNetIPAd[2].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// IPアドレス設定４
		/// </summary>
		public void SetIPAddress4()
		{
			// Box 4 writes the low byte of the lower half.
			m_iIPAddressLower = MakeIpSetupSecound(m_iIPAddressLower, m_textBoxNetIPAd[3].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// サブネット確定１
		/// </summary>
		public void SetSubnet1()
		{
			// Same byte mapping as SetIPAddress1 to 4, applied to the subnet mask.
			m_iSubnetMaskUpper = MakeIpSetupFirst(m_iSubnetMaskUpper, m_textBoxNetSubnet[0].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// サブネット確定２
		/// </summary>
		public void SetSubnet2()
		{
			m_iSubnetMaskUpper = MakeIpSetupSecound(m_iSubnetMaskUpper, m_textBoxNetSubnet[1].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// サブネット確定３
		/// </summary>
		public void SetSubnet3()
		{
			m_iSubnetMaskLower = MakeIpSetupFirst(m_iSubnetMaskLower, m_textBoxNetSubnet[2].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// サブネット確定４
		/// </summary>
		public void SetSubnet4()
		{
			m_iSubnetMaskLower = MakeIpSetupSecound(m_iSubnetMaskLower, m_textBoxNetSubnet[3].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// ゲイトウエイ確定１
		/// </summary>
		public void SetNetGateway1()
		{
			// Same byte mapping as SetIPAddress1 to 4, applied to the default gateway.
			m_iDefaultGatewayUpper = MakeIpSetupFirst(m_iDefaultGatewayUpper, m_textBoxNetGateway[0].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// ゲイトウエイ確定２
		/// </summary>
		public void SetNetGateway2()
		{
			m_iDefaultGatewayUpper = MakeIpSetupSecound(m_iDefaultGatewayUpper, m_textBoxNetGateway[1].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// ゲイトウエイ確定３
		/// </summary>
		public void SetNetGateway3()
		{
			m_iDefaultGatewayLower = MakeIpSetupFirst(m_iDefaultGatewayLower, m_textBoxNetGateway[2].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// ゲイトウエイ確定４
		/// </summary>
		public void SetNetGateway4()
		{
			m_iDefaultGatewayLower = MakeIpSetupSecound(m_iDefaultGatewayLower, m_textBoxNetGateway[3].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// ＤＮＳ確定１
		/// </summary>
		public void SetNetDns1()
		{
			// Same byte mapping as SetIPAddress1 to 4, applied to the primary DNS server.
			m_iPrimaryDNSUpper = MakeIpSetupFirst(m_iPrimaryDNSUpper, m_textBoxNetDNS[0].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// ＤＮＳ確定２
		/// </summary>
		public void SetNetDns2()
		{
			m_iPrimaryDNSUpper = MakeIpSetupSecound(m_iPrimaryDNSUpper, m_textBoxNetDNS[1].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// ＤＮＳ確定３
		/// </summary>
		public void SetNetDns3()
		{
			m_iPrimaryDNSLower = MakeIpSetupFirst(m_iPrimaryDNSLower, m_textBoxNetDNS[2].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// ＤＮＳ確定４
		/// </summary>
		public void SetNetDns4()
		{
			m_iPrimaryDNSLower = MakeIpSetupSecound(m_iPrimaryDNSLower, m_textBoxNetDNS[3].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// サブＤＮＳ確定１
		/// </summary>
		public void SetNetSecDns1()
		{
			// Same byte mapping as SetIPAddress1 to 4, applied to the secondary DNS server.
			m_iSecondaryDNSUpper = MakeIpSetupFirst(m_iSecondaryDNSUpper, m_textBoxNetSecDNS[0].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// サブＤＮＳ確定２
		/// </summary>
		public void SetNetSecDns2()
		{
			m_iSecondaryDNSUpper = MakeIpSetupSecound(m_iSecondaryDNSUpper, m_textBoxNetSecDNS[1].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// サブＤＮＳ確定３
		/// </summary>
		public void SetNetSecDns3()
		{
			m_iSecondaryDNSLower = MakeIpSetupFirst(m_iSecondaryDNSLower, m_textBoxNetSecDNS[2].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// サブＤＮＳ確定４
		/// </summary>
		public void SetNetSecDns4()
		{
			m_iSecondaryDNSLower = MakeIpSetupSecound(m_iSecondaryDNSLower, m_textBoxNetSecDNS[3].Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// IPアドレス設定の上位バイトを設定する。
		/// </summary>
		/// <param name="iOldAddress">NGだったら元に戻すためのもの</param>
		/// <param name="strData">データ</param>
		/// <returns>新しいアドレスかエラーの場合は古いもの</returns>
		int MakeIpSetupFirst(int iOldAddress, string strData)
		{
			// エラーが起こった場合は元の値を返す。
			int iAddress = iOldAddress;

			try
			{
				if (strData.Length != 0)
				{
					// Empty text keeps the old value. Otherwise the parsed number is shifted into
					// the high byte and the old low byte is kept. Example: old 0xC0A8 with "10"
					// gives 0x00A8 + 0x0A00 = 0x0AA8.
					iAddress = (iOldAddress & 0x00FF) + (ushort.Parse(strData) << 8);
				}
			}
			catch
			{
				// Text that is not a whole number from 0 to 65535 makes ushort.Parse throw. The
				// boxes are then redrawn from the stored fields and the old value is returned.
				DisplayIpSetupErea();
			}
			return iAddress;
		}

		/// <summary>
		/// IPアドレス設定の下位バイトを設定する。
		/// </summary>
		/// <param name="iOldAddress">NGだったら元に戻すためのもの</param>
		/// <param name="strData">データ</param>
		/// <returns>新しいアドレスかエラーの場合は古いもの</returns>
		int MakeIpSetupSecound(int iOldAddress, string strData)
		{
			// エラーが起こった場合は元の値を返す。
			int iAddress = iOldAddress;

			try
			{
				if (strData.Length != 0)
				{
					// Keeps the old high byte and adds the parsed number as the low byte. Example:
					// old 0xC0A8 with "1" gives 0xC000 + 1 = 0xC001.
					iAddress = (iOldAddress & 0xFF00) + ushort.Parse(strData);
				}
			}
			catch
			{
				DisplayIpSetupErea();
			}
			return iAddress;
		}

		/// <summary>
		/// プロキシアドレスを設定する。(50文字以内)
		/// </summary>
		/// <param name="sender">m_textBoxNetProxyAddress</param>
		/// <param name="e">dummy</param>
		public void SetProxyAddress(object sender, EventArgs e)
		{
			// Stored exactly as typed and sent that way by SetDataToIF.
			m_strProxyAddress = (((TextBox)sender)).Text;
			ParamUpdated(true);
		}

		/// <summary>
		/// プロキシのポート番号を設定する。(2バイト)
		/// </summary>
		/// <param name="sender">m_textBoxNetProxyPort</param>
		/// <param name="e">dummy</param>
		public void SetProxyPortNo(object sender, EventArgs e)
		{
			// Empty text is ignored: the box stays empty and the stored port is unchanged.
			if (((TextBox)sender).Text.Length != 0)
			{
				try
				{
					// A port is two bytes. Text that does not parse as 0 to 65535 keeps the
					// previous port. In both cases the box is rewritten with the stored port, so it
					// always shows what will be sent.
					m_iProxyPort = ushort.Parse(((TextBox)sender).Text);
				}
				catch { }
				((TextBox)sender).Text = m_iProxyPort.ToString();
			}
			ParamUpdated(true);
		}

		/// <summary>
		/// 自動許容を設定する。
		/// </summary>
		/// <param name="sender">m_comboBoxNetAutoPerm</param>
		/// <param name="e">dummy</param>
		public void SetAutoPermission(object sender, EventArgs e)
		{
			// The combo text maps OFF to 0, ON to 1 and AUTO to 3. Any other text stores 0.
			m_iAutoPermission.SetOnOffDlna(((ComboBox)sender).Text);
			ParamUpdated(true);
		}

		/// <summary>
		/// クライアント情報を全て初期化する。
		/// </summary>
		public void RemoveAll()
		{
			// Asks first, and only Yes clears anything. Every client row is reset to a null name,
			// zero addresses and flag 0, and the table strings are rebuilt from those zeros.
			if (MessageBox.Show(Properties.Resources.WantToRemove, "Network Settings",
				MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				for (int i = 0; i < m_iConnectCount; i++)
				{
					m_strctControler[i].strName = null;
					m_strctControler[i].iIPAddressUpper = 0;
					m_strctControler[i].iIPAddressLower = 0;
					m_strctControler[i].iMACAddressUpper = 0;
					m_strctControler[i].iMACAddressMiddle = 0;
					m_strctControler[i].iMACAddressLower = 0;
					m_strctControler[i].iConnection = 0;

					m_ConnectListData[i, 0].SetData(m_strctControler[i].strName);
					m_ConnectListData[i, 1].SetData(m_strctControler[i].GetIPAddressString());
					m_ConnectListData[i, 2].SetData(m_strctControler[i].GetMACAddressString());
					m_ConnectListData[i, 3].SetData(m_strctControler[i].iConnection);
					// SetDataToIF writes back the clients as read, so they are cleared there too.
					if (m_pNetworkSetting.m_Client != null)
					{
						m_pNetworkSetting.m_Client[i] = new __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0038();
					}
				}

				// DisplayData also clears m_bReceiving and rewrites every other control from the
				// fields.
				DisplayData();
			}
		}

		/// <summary>
		/// 下限を超えていないか
		/// </summary>
		/// <param name="sender">入力テキストボックス</param>
		/// <param name="iMin">下限</param>
		/// <param name="iMax">上限</param>
		/// <returns>下限以上か</returns>
		public bool CheckMinAddress(object sender, int iMin, int iMax)
		{
			// Returns true only for text that parses as an int of at least iMin. Empty,
			// non-numeric or too-small text is replaced by iMin and sets m_bCancelCheck, so the
			// next CheckMaxAddress call returns false at once rather than checking the replaced
			// text. Example with iMin 1: "0" becomes "1" with an error message, and empty text
			// becomes "1" without one.
			int iAddress = 0;
			string strData = (((TextBox)sender)).Text;

			// 空の場合は下限を入れる。
			if (strData.Length == 0)
			{
				m_bCancelCheck = true;
				((TextBox)sender).Text = iMin.ToString();
				return false;
			}
			try
			{
				// int.Parse also accepts a leading sign, so text such as "-5" parses here and is
				// caught by the lower-bound test.
				iAddress = int.Parse(strData);
			}
			catch
			{
				m_bCancelCheck = true;
				((TextBox)sender).Text = iMin.ToString();
				MessageBox.Show(strData + Properties.Resources.IsNotValidEntry1 +
					iMin + Properties.Resources.IsNotValidEntry2 + iMax +
					Properties.Resources.IsNotValidEntry3, "Error");
				return false;
			}

			// 定数範囲未満の場合は下限を入れる。
			if (iAddress < iMin)
			{
				m_bCancelCheck = true;
				((TextBox)sender).Text = iMin.ToString();
				MessageBox.Show(strData + Properties.Resources.IsNotValidEntry1 +
					iMin + Properties.Resources.IsNotValidEntry2 + iMax +
					Properties.Resources.IsNotValidEntry3, "Error");
				return false;
			}

			return true;
		}

		/// <summary>
		/// 上限を超えていないか
		/// </summary>
		/// <param name="sender">入力テキストボックス</param>
		/// <param name="iMin">下限</param>
		/// <param name="iMax">上限</param>
		/// <returns>3桁で上限以下か</returns>
		public bool CheckMaxAddress(object sender, int iMin, int iMax)
		{
			// Returns true only when the text is exactly three characters and parses to at most
			// iMax. Shorter text returns false with no change. Example with iMax 255: "200" gives
			// true, "25" gives false, and "300" is replaced by "255" with an error message and
			// sets m_bCancelCheck, so the next call returns false at once.
			int iAddress = 0;
			bool keyInCheck = false;

			// CheckMinAddressでキャンセルすべきと出た時は、何もしない。
			if (m_bCancelCheck)
			{
				// Clearing the flag here means only one call is skipped.
				m_bCancelCheck = false;
				return false;
			}

			string strData = (((TextBox)sender)).Text;
			// 数値が変換できない場合は何もしない。
			if (strData.Length != 0)
			{
				try
				{
					iAddress = int.Parse(strData);
				}
				catch
				{
					return false;
				}
			}

			if (strData.Length == 3)
			{
				// 数値が変換できない場合は何もしない。
				try
				{
					iAddress = int.Parse(strData);
				}
				catch
				{
					return false;
				}

				// 定数範囲を超えた場合は上限を入れる。
				if (iAddress > iMax)
				{
					m_bCancelCheck = true;
					((TextBox)sender).Text = iMax.ToString();
					MessageBox.Show(strData + Properties.Resources.IsNotValidEntry1 +
						iMin + Properties.Resources.IsNotValidEntry2 + iMax +
						Properties.Resources.IsNotValidEntry3, "Error");
				}
				else
				{
					keyInCheck = true;
				}
			}
			return keyInCheck;
		}

		/// <summary>
		/// IPアドレスが169.254.abcっぽいのをはじく。
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <returns>真偽値</returns>
		public bool ChekAddress169(object sender)
		{
			// Each ChekXxx169 method checks the first octet being typed against the stored second
			// octet of the same address. Each ChekXxx254 method checks the second octet being
			// typed against the stored first octet. Either way, an address starting 169.254 is
			// refused.
			return Check169(sender, m_iIPAddressUpper);
		}

		/// <summary>
		/// IPアドレスがaaa.169.254っぽいのをはじく。
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <returns>真偽値</returns>
		public bool ChekAddress254(object sender)
		{
			return Check254(sender, m_iIPAddressUpper);
		}

		/// <summary>
		/// IPアドレスが169.254.abcっぽいのをはじく。
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <returns>真偽値</returns>
		public bool ChekGateway169(object sender)
		{
			return Check169(sender, m_iDefaultGatewayUpper);
		}

		/// <summary>
		/// IPアドレスがaaa.169.254っぽいのをはじく。
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <returns>真偽値</returns>
		public bool ChekGateway254(object sender)
		{
			return Check254(sender, m_iDefaultGatewayUpper);
		}

		/// <summary>
		/// IPアドレスが169.254.abcっぽいのをはじく。
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <returns>真偽値</returns>
		public bool ChekPrimaryDNS169(object sender)
		{
			return Check169(sender, m_iPrimaryDNSUpper);
		}

		/// <summary>
		/// IPアドレスがaaa.169.254っぽいのをはじく。
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <returns>真偽値</returns>
		public bool ChekPrimaryDNS254(object sender)
		{
			return Check254(sender, m_iPrimaryDNSUpper);
		}

		/// <summary>
		/// IPアドレスが169.254.abcっぽいのをはじく。
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <returns>真偽値</returns>
		public bool ChekSecDNS169(object sender)
		{
			return Check169(sender, m_iSecondaryDNSUpper);
		}

		/// <summary>
		/// IPアドレスがaaa.169.254っぽいのをはじく。
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <returns>真偽値</returns>
		public bool ChekSecDNS254(object sender)
		{
			return Check254(sender, m_iSecondaryDNSUpper);
		}

		/// <summary>
		/// IPアドレスが169.254.abcっぽいのをはじく。
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="iOldAddress">IPアドレス</param>
		/// <returns>真偽値</returns>
		bool Check169(object sender, int iOldAddress)
		{
			if (!m_bReceiving)
			{
				// 誤入力を防ぐ
				int iAddress = iOldAddress & 0x00FF;
				// iOldAddress is an upper half, and its low byte is the second octet. Example:
				// stored 0x01FE (second octet 254) with "169" typed in the first box shows the
				// error, empties the box and returns false. While a read is in progress, every
				// value passes.
				if (((TextBox)sender).Text == "169" &&
					iAddress == 0xFE) // 254
				{
					ShowMessage169_254(sender);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// IPアドレスがaaa.169.254っぽいのをはじく。
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="iOldAddress">IPアドレス</param>
		/// <returns>真偽値</returns>
		bool Check254(object sender, int iOldAddress)
		{
			if (!m_bReceiving)
			{
				// 誤入力を防ぐ
				int iAddress = iOldAddress >> 8;
				// The high byte of the upper half is the first octet. Example: stored 0xA901 with
				// "254" typed in the second box is refused.
				if (iAddress == 0xA9 && // 169
					((TextBox)sender).Text == "254")
				{
					ShowMessage169_254(sender);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 169.254.aaaを入力した時に表示するメッセージ
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		void ShowMessage169_254(object sender)
		{
			// MakeIpSetupFirst and MakeIpSetupSecound ignore an empty box, so emptying it keeps
			// the stored half unchanged.
			MessageBox.Show(Properties.Resources.IPAddress169_254, "Error");
			((TextBox)sender).Text = "";
		}

		/// <summary>
		/// 最小アドレスを設定する。
		/// </summary>
		void SetMinimumAddress()
		{
			// ネットワークの下限。
			m_iIPAddressUpper = 0x0100;
			m_iIPAddressLower = 0;
			m_iSubnetMaskUpper = 0;
			m_iSubnetMaskLower = 0;
			m_iDefaultGatewayUpper = 0x0100;
			m_iDefaultGatewayLower = 0;
			m_iPrimaryDNSUpper = 0x0100;
			m_iPrimaryDNSLower = 0;
			m_iSecondaryDNSUpper = 0x0100;
			m_iSecondaryDNSLower = 0;
		}

		/// <summary>
		/// ComboBoxのプロキシー情報。
		/// </summary>
		private enum ComboProxy
		{
			/// <summary>
			/// DisplayData uses these values as the proxy combo's item indexes, so their order must
			/// match the combo: OFF 0 and ON 1.
			/// </summary>
			OFF,
			ON,
		}

		/// <summary>
		/// DLNA情報。
		/// </summary>
		private enum Param
		{
			CliName,
			IPAddress,
			MACAddress,
			Connection,
		}

		/// <summary>
		/// 上記のどの条件に属するか。
		/// </summary>
		private struct stctNetWorkSetData
		{
			/// <summary>
			/// Each table cell keeps both a string and a number. Columns 0 to 2 use the string, and
			/// column 3 uses the number.
			/// </summary>
			string m_strData;
			int m_iData;

			public void Init()
			{
				m_iData = 0;
			}

			public bool SetData(string strNewData)
			{
				// Returns whether the value changed. Every call in this class ignores the result.
				if (m_strData != strNewData)
				{
					m_strData = strNewData;
					return true;
				}
				return false;
			}

			public bool SetData(int iNewData)
			{
				if (m_iData != iNewData)
				{
					m_iData = iNewData;
					return true;
				}
				return false;
			}

			public int GetData()
			{
				return m_iData;
			}

			public string GetstrData()
			{
				return m_strData;
			}

			public void SetConnectDlna(string strInData)
			{
				int iData = 0;
				// Permit maps to 0 and Deny to 1. Any other string, including null, falls through
				// to 0.
				switch (strInData)
				{
					case "Permit":
						iData = 0;
						break;
					case "Deny":
						iData = 1;
						break;
				}
				SetData(iData);
			}

			public string ToConnectString()
			{
				string strData = "";
				// The inverse of SetConnectDlna for 0 and 1. Any other flag gives an empty string.
				switch (m_iData)
				{
					case 0:
						strData = "Permit";
						break;
					case 1:
						strData = "Deny";
						break;
				}
				return strData;
			}

			public void SetOnOffDlna(string strInData)
			{
				int iData = 0;
				switch (strInData)
				{
					case "OFF":
						iData = 0;
						break;
					case "ON":
						iData = 1;
						break;
					case "AUTO":
						iData = 3;
						break;
				}
				SetData(iData);
			}

			public string ToOnOffString()
			{
				string strData = "";
				switch (m_iData)
				{
					case 0:
						strData = "OFF";
						break;
					case 1:
						strData = "ON";
						break;
					case 3:
						strData = "AUTO";
						break;
				}
				return strData;
			}

			public void SetIPSetupDlna(string strInData)
			{
				int iData = 0;
				switch (strInData)
				{
					case "AUTO":
						iData = 0;
						break;
					case "MANUAL":
						iData = 1;
						break;
				}
				SetData(iData);
			}

			public string ToIPSetupString()
			{
				string strData = "";
				switch (m_iData)
				{
					case 0:
						strData = "AUTO";
						break;
					case 1:
						strData = "MANUAL";
						break;
				}
				return strData;
			}
		}

		/// <summary>
		/// ネットワークを操作するための構造体
		/// </summary>
		private struct strctControl
		{
			/// <summary>
			/// クライアント名称。
			/// </summary>
			public string strName;
			/// <summary>
			/// IPアドレス上位。
			/// </summary>
			public int iIPAddressUpper;
			/// <summary>
			/// IPアドレス下位。
			/// </summary>
			public int iIPAddressLower;
			/// <summary>
			/// MACアドレス上位。
			/// </summary>
			public int iMACAddressUpper;
			/// <summary>
			/// MACアドレス中位。
			/// </summary>
			public int iMACAddressMiddle;
			/// <summary>
			/// MACアドレス下位。
			/// </summary>
			public int iMACAddressLower;
			/// <summary>
			/// 許可。
			/// </summary>
			public int iConnection;

			/// <summary>
			/// UINT16のIPアドレスをString型IPアドレスに変換。
			/// </summary>
			/// <returns>IPアドレスのストリング型</returns>
			public string GetIPAddressString()
			{
				// 上位分析。
				int iAddress1 = (iIPAddressUpper >> 8) & 0x00FF;
				// Each 16-bit half holds two octets, high byte first. Masking with 0xFF keeps each
				// octet in 0 to 255 even if the int has higher bits set.
				int iAddress2 = iIPAddressUpper & 0x00FF;
				// 下位分析。
				int iAddress3 = (iIPAddressLower >> 8) & 0x00FF;
				int iAddress4 = iIPAddressLower & 0x00FF;

				return iAddress1 + "." + iAddress2 + "." + iAddress3 + "." + iAddress4;
			}

			/// <summary>
			/// UINT16のMACアドレスをString型MACアドレスに変換。
			/// </summary>
			/// <returns>MACアドレスのストリング型</returns>
			public string GetMACAddressString()
			{
				// Each part becomes hex, is padded to four digits by AddZero and is split in two.
				// Example: 0x0012 gives "00:12".
				string strAddress1 = iMACAddressUpper.ToString("X");
				string strAddress2 = iMACAddressMiddle.ToString("X");
				string strAddress3 = iMACAddressLower.ToString("X");

				strAddress1 = AddZero(strAddress1);
				strAddress2 = AddZero(strAddress2);
				strAddress3 = AddZero(strAddress3);

				return strAddress1.Insert(2, ":") + ":" + strAddress2.Insert(2, ":") + ":" + strAddress3.Insert(2, ":");
			}

			/// <summary>
			/// 0を加えていく。
			/// </summary>
			/// <param name="strData">値</param>
			/// <returns>0が加えられた値</returns>
			private string AddZero(string strData)
			{
				// strDataが4文字になるまで0を付ける。
				while (strData.Length != 4)
				{
					strData = "0" + strData;
				}
				return strData;
			}
		}
	}
}
