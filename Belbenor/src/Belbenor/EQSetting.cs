/*
 * Holds six equalizer levels (bass and treble for front, center and surround), keeps each level's
 * TrackBar and NumericUpDown in step, and draws each channel's response curve into a PictureBox
 * through the nested EQCurve. Init must run first: it binds the controls, builds the three curves
 * and seeds all controls from fixed values. Each handler copies its control's value into the
 * paired control and the matching field, redraws that channel's curve and raises the updated flag.
 * GetDataFromIF and SetDataToIF move the six levels to and from the IPSTR settings interface,
 * halving values on the way in and doubling them on the way out.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Belbenor
{
	/// <summary>
	/// EQSetting의 요약 설명입니다.
	/// </summary>
	internal class EQSetting
	{
		/// <summary>
		/// Receives the record from GetEQSettings and is also the buffer SetDataToIF fills and
		/// passes to PutEQSettings.
		/// </summary>
		private IPSTRDataIFLib.EQ_SETTINGS m_pEQSetting = new IPSTRDataIFLib.EQ_SETTINGS();
		/// <summary>
		/// The six level fields use the same scale as the controls, which is half the interface
		/// scale.
		/// </summary>
		private int m_EQFrontBass = 0;
		private int m_EQFrontTreble = 0;
		private int m_EQCenterBass = 0;
		private int m_EQCenterTreble = 0;
		private int m_EQSurroundBass = 0;
		private int m_EQSurroundTreble = 0;

		private TrackBar m_trackBarEQFrBass;
		private TrackBar m_trackBarEQFrTreble;
		private NumericUpDown m_numericUpDownEQFrBass;
		private NumericUpDown m_numericUpDownEQFrTreble;

		private TrackBar m_trackBarEQCeBass;
		private TrackBar m_trackBarEQCeTreble;
		private NumericUpDown m_numericUpDownEQCeBass;
		private NumericUpDown m_numericUpDownEQCeTreble;

		private TrackBar m_trackBarEQSrBass;
		private TrackBar m_trackBarEQSrTreble;
		private NumericUpDown m_numericUpDownEQSrBass;
		private NumericUpDown m_numericUpDownEQSrTreble;

		/// <summary>
		/// One curve per channel, each reading its own pair of track bars directly rather than the
		/// level fields.
		/// </summary>
		private EQCurve FrontEQCurveLine;
		private EQCurve CenterEQCurveLine;
		private EQCurve SurroundEQCurveLine;

		/// <summary>
		/// Set true by every handler; only a caller's ParamUpdated(false) clears it.
		/// </summary>
		private bool m_bUpdateParam = false;
		private IPSTRDataIFLib.IPSTRSettings m_iStrDataIF = null;


		public EQSetting()
		{
		}

		/// <summary>
		///   EQ Curve를 그려내기 위한 class
		/// </summary>
		private class EQCurve
		{
			private PictureBox m_pictureBox;
			private TrackBar m_trackBarBass;
			private TrackBar m_trackBarTreble;

			/// <summary>
			/// Y of the offset point is the picture's vertical middle, the 0 level; larger control
			/// values draw higher because picture Y grows downward.
			/// </summary>
			private Point m_OffsetPoint;
			private Point m_RefPointStart;
			private Point m_RefPointEnd;

			/// <summary>
			/// Ten points outline the curve: a flat bass run, a Bezier down to the 0 line, a flat
			/// middle, a Bezier up to the treble level and a flat treble run.
			/// </summary>
			private Point m_Point0;
			private Point m_Point1;
			private Point m_Point2;
			private Point m_Point3;
			private Point m_Point4;
			private Point m_Point5;
			private Point m_Point6;
			private Point m_Point7;
			private Point m_Point8;
			private Point m_Point9;

			/// <summary>
			/// These three defaults are always overwritten by the constructor.
			/// </summary>
			private int m_iEndPoint = 150;
			private int m_iBasStartPoint = 110;
			private int m_iTlbStartPoint = 245;

			/// <summary>
			/// All X positions are fixed here from the control layout; ReDrawEQLine moves only Y
			/// values, so later resizing or moving the controls does not shift them.
			/// </summary>
			public EQCurve(PictureBox PicBox, TrackBar tracBass, TrackBar tracTreble)
			{
				m_pictureBox = PicBox;
				m_trackBarBass = tracBass;
				m_trackBarTreble = tracTreble;

				//Bitmap를 만든다.
				m_pictureBox.Image = new Bitmap(m_pictureBox.Width,  m_pictureBox.Height);
				
				//Graphics 객체를 만들고
				Graphics graph = Graphics.FromImage(m_pictureBox.Image);
				
				//그릴 위치를 계산한다.
				m_iEndPoint = m_pictureBox.Width;;
				// Puts the bass bend 5 px right of the bass track bar's right edge, measured
				// inside the picture; this assumes both controls share one parent's coordinates.
				m_iBasStartPoint = (m_trackBarBass.Right - m_pictureBox.Left) + 5;
				// Example: width 300, picture at Left 0 so Right 300, treble bar at Left 260 and
				// Width 30 gives 300 - (40 + 30 + 10) = 220.
				m_iTlbStartPoint = m_pictureBox.Width - ((m_pictureBox.Right - m_trackBarTreble.Left) + m_trackBarTreble.Width + 10);
				m_OffsetPoint.X = 0;
				m_OffsetPoint.Y = m_pictureBox.Height / 2;
				// Ten steps fill half the height, so a value of ±10 reaches the top or bottom
				// edge. For height 100, the offset is 50 and one step is 5, so bass -5 sits at Y
				// 75.
				float oneVolumeHeight = m_OffsetPoint.Y / 10f;

				m_RefPointStart = new Point(m_OffsetPoint.X, m_OffsetPoint.Y);
				// The right end lies past the picture width, so the last flat segment runs off the
				// image and is clipped.
				m_RefPointEnd = new Point(m_OffsetPoint.X + m_iTlbStartPoint + m_iEndPoint, m_OffsetPoint.Y);

				// Point0, Point1 and Point2 share the bass Y, so the Bezier leaves the flat run
				// without a kink.
				m_Point0 = new Point(m_OffsetPoint.X, m_OffsetPoint.Y - (int)(oneVolumeHeight * m_trackBarBass.Value));
				m_Point1 = new Point(m_OffsetPoint.X + m_iBasStartPoint, m_OffsetPoint.Y - (int)(oneVolumeHeight * m_trackBarBass.Value));
				m_Point2 = new Point(m_OffsetPoint.X + m_iBasStartPoint + 20, m_OffsetPoint.Y - (int)(oneVolumeHeight * m_trackBarBass.Value));
				m_Point3 = new Point(m_OffsetPoint.X + m_iBasStartPoint + 20, m_OffsetPoint.Y);
				m_Point4 = new Point(m_OffsetPoint.X + m_iBasStartPoint + 40, m_OffsetPoint.Y);
				m_Point5 = new Point(m_OffsetPoint.X + m_iTlbStartPoint, m_OffsetPoint.Y);

				//펜 객체를 만든다.
				Pen redPen = new System.Drawing.Pen(Color.Blue, 2);
				Pen greyPen = new System.Drawing.Pen(Color.Gray, 1);

				//선을 그린다.
				graph.DrawLine(redPen, m_Point0, m_Point1);

 				graph.DrawBezier(redPen, m_Point1, m_Point2, m_Point3, m_Point4);

				graph.DrawLine(redPen, m_Point4, m_Point5);

				m_Point6 = new Point(m_OffsetPoint.X + m_iTlbStartPoint + 20, m_OffsetPoint.Y);
				m_Point7 = new Point(m_OffsetPoint.X + m_iTlbStartPoint + 20, m_OffsetPoint.Y - (int)(oneVolumeHeight * m_trackBarTreble.Value));
				m_Point8 = new Point(m_OffsetPoint.X + m_iTlbStartPoint + 40, m_OffsetPoint.Y - (int)(oneVolumeHeight * m_trackBarTreble.Value));
				m_Point9 = new Point(m_OffsetPoint.X + m_iTlbStartPoint + m_iEndPoint, m_OffsetPoint.Y - (int)(oneVolumeHeight * m_trackBarTreble.Value));
			
				// The grey reference lines trace the 0 level on both sides of the middle segment,
				// where the blue curve already lies.
				graph.DrawLine(greyPen, m_RefPointStart, m_Point4);
				graph.DrawLine(greyPen, m_Point5, m_RefPointEnd);

 				graph.DrawBezier(redPen, m_Point5, m_Point6, m_Point7, m_Point8);

				graph.DrawLine(redPen, m_Point8, m_Point9);

				//펜 제거
				redPen.Dispose();
				greyPen.Dispose();
				graph.Dispose();
			}

			/// <summary>
			/// Rebuilds the bitmap from the current track bar values; the handlers call it after
			/// every change.
			/// </summary>
			public void ReDrawEQLine()
			{
				// The wide slate pen is drawn first and the thinner blue pen over it, which gives
				// the curve an outline.
				Pen[] redPen = new Pen[2]{new System.Drawing.Pen(Color.MediumSlateBlue, 3), new System.Drawing.Pen(Color.Blue, 2)};
				Pen greyPen = new System.Drawing.Pen(Color.Gray, 1);

				//Bitmap를 만든다.
				if (m_pictureBox.Image != null) m_pictureBox.Image.Dispose();
				m_pictureBox.Image = new Bitmap(m_pictureBox.Width,  m_pictureBox.Height);
				// The step size is recomputed from the current height, but the 0 level is still
				// the Y stored at construction.
				float oneVolumeHeight = (m_pictureBox.Height / 2) / 10f;
				Graphics graph = Graphics.FromImage(m_pictureBox.Image);

				m_Point0.Y = m_OffsetPoint.Y - (int)(oneVolumeHeight * m_trackBarBass.Value);
				m_Point1.Y = m_OffsetPoint.Y - (int)(oneVolumeHeight * m_trackBarBass.Value);
				m_Point2.Y = m_OffsetPoint.Y - (int)(oneVolumeHeight * m_trackBarBass.Value);

				m_Point7.Y = m_OffsetPoint.Y - (int)(oneVolumeHeight * m_trackBarTreble.Value);
				m_Point8.Y = m_OffsetPoint.Y - (int)(oneVolumeHeight * m_trackBarTreble.Value);
				m_Point9.Y = m_OffsetPoint.Y - (int)(oneVolumeHeight * m_trackBarTreble.Value);

				// The Bezier starts are shifted 1 px left of their joins so the curve meets the
				// flat segment it follows without a gap.
				Point stPoint = m_Point1;
				stPoint.X -= 1;
				Point endPoint = m_Point5;
				endPoint.X -= 1;

				// Grey is drawn before the curve here so the blue lines cover it where they
				// overlap.
				graph.DrawLine(greyPen, m_RefPointStart, m_Point4);
				graph.DrawLine(greyPen, m_Point5, m_RefPointEnd);

				for(int i=0; i<2; i++)
				{
					//선을 그린다.
					graph.DrawLine(redPen[i], m_Point0, m_Point1);
					graph.DrawBezier(redPen[i], stPoint, m_Point2, m_Point3, m_Point4);

					graph.DrawLine(redPen[i], m_Point4, m_Point5);
					graph.DrawBezier(redPen[i], endPoint, m_Point6, m_Point7, m_Point8);

					graph.DrawLine(redPen[i], m_Point8, m_Point9);

					// Each pen is disposed right after its pass, inside the loop.
					redPen[i].Dispose();
				}

				//펜 제거
				greyPen.Dispose();
				graph.Dispose();
			}
		} //End of EQCurve...

		///<summary>
		///   Init()
		///</summary>
		public void Init(strctEQControl EQCtl)
		{
			// Must run before any handler or DisplayData, because those use the fields assigned
			// here.
			m_iStrDataIF = EQCtl.iStrDataIF;

			m_trackBarEQFrBass = EQCtl.trackBarEQFrBass;
			m_trackBarEQFrTreble = EQCtl.trackBarEQFrTreble;
			m_numericUpDownEQFrBass = EQCtl.numericUpDownEQFrBass;
			m_numericUpDownEQFrTreble = EQCtl.numericUpDownEQFrTreble;

			m_trackBarEQCeBass = EQCtl.trackBarEQCeBass;
			m_trackBarEQCeTreble = EQCtl.trackBarEQCeTreble;
			m_numericUpDownEQCeBass = EQCtl.numericUpDownEQCeBass;
			m_numericUpDownEQCeTreble = EQCtl.numericUpDownEQCeTreble;

			m_trackBarEQSrBass = EQCtl.trackBarEQSrBass;
			m_trackBarEQSrTreble = EQCtl.trackBarEQSrTreble;
			m_numericUpDownEQSrBass = EQCtl.numericUpDownEQSrBass;
			m_numericUpDownEQSrTreble = EQCtl.numericUpDownEQSrTreble;

			// Building each curve draws it at once from the track bars' values as they stand at
			// this moment, before they are seeded below.
			FrontEQCurveLine = new EQCurve(EQCtl.pictureBoxEQFr, EQCtl.trackBarEQFrBass, EQCtl.trackBarEQFrTreble);
			CenterEQCurveLine = new EQCurve(EQCtl.pictureBoxEQCe, EQCtl.trackBarEQCeBass, EQCtl.trackBarEQCeTreble);
			SurroundEQCurveLine = new EQCurve(EQCtl.pictureBoxEQSr, EQCtl.trackBarEQSrBass, EQCtl.trackBarEQSrTreble);

			GetDataFromIFForTest();		//Test code!!!

			// The seeded values must lie within each control's Minimum and Maximum; TrackBar and
			// NumericUpDown throw ArgumentOutOfRangeException otherwise.
			m_trackBarEQFrBass.Value = m_EQFrontBass;
			m_trackBarEQFrTreble.Value = m_EQFrontTreble;
			m_numericUpDownEQFrBass.Value = (decimal)m_EQFrontBass;
			m_numericUpDownEQFrTreble.Value = (decimal)m_EQFrontTreble;

			m_trackBarEQCeBass.Value = m_EQCenterBass;
			m_trackBarEQCeTreble.Value = m_EQCenterTreble;
			m_numericUpDownEQCeBass.Value = (decimal)m_EQCenterBass;
			m_numericUpDownEQCeTreble.Value = (decimal)m_EQCenterTreble;

			m_trackBarEQSrBass.Value = m_EQSurroundBass;
			m_trackBarEQSrTreble.Value = m_EQSurroundTreble;
			m_numericUpDownEQSrBass.Value = (decimal)m_EQSurroundBass;
			m_numericUpDownEQSrTreble.Value = (decimal)m_EQSurroundTreble;
		}

		///<summary>
		///   ParamUpdated()
		///</summary>
		public void ParamUpdated(bool bflag)
		{
			m_bUpdateParam = bflag;
		}

		///<summary>
		///   IsParamUpdated()
		///</summary>
		public bool IsParamUpdated()
		{
			return m_bUpdateParam;
		}

		///<summary>
		///   코드상에서 직접 파라메터가 변했을 경우 콘트롤을 업데이트 해준다.
		///   xml파일에서 데이타를 읽을 때, 잘못된 데이타구조를 예방하기 위해
		///   이 클래스에서 데이타 구조를 유지하고 있다.
		///</summary>
		public void DisplayData()
		{
			// Pushes the stored levels into the controls, for example after GetDataFromIF; it does
			// not call ReDrawEQLine itself.
			m_trackBarEQFrBass.Value = m_EQFrontBass;
			m_trackBarEQFrTreble.Value = m_EQFrontTreble;
			m_numericUpDownEQFrBass.Value = (decimal)m_EQFrontBass;
			m_numericUpDownEQFrTreble.Value = (decimal)m_EQFrontTreble;

			m_trackBarEQCeBass.Value = m_EQCenterBass;
			m_trackBarEQCeTreble.Value = m_EQCenterTreble;
			m_numericUpDownEQCeBass.Value = (decimal)m_EQCenterBass;
			m_numericUpDownEQCeTreble.Value = (decimal)m_EQCenterTreble;

			m_trackBarEQSrBass.Value = m_EQSurroundBass;
			m_trackBarEQSrTreble.Value = m_EQSurroundTreble;
			m_numericUpDownEQSrBass.Value = (decimal)m_EQSurroundBass;
			m_numericUpDownEQSrTreble.Value = (decimal)m_EQSurroundTreble;
		}

		/// <summary>
		/// Sets fixed levels that Init then copies into the controls.
		/// </summary>
		private void GetDataFromIFForTest()
		{
			m_EQFrontBass = -5;
			m_EQFrontTreble = 3;
			m_EQCenterBass = -7;
			m_EQCenterTreble = -4;
			m_EQSurroundBass = 7;
			m_EQSurroundTreble = -10;
		}

		///<summary>
		///　現在のstrData値の取得(IPSTRデータから)
		///　GetDataFromIF()
		///</summary>
		public bool GetDataFromIF(int iFromIPSTR)
		{

			try
			{
				// On any exception the method returns false and the six levels keep their previous
				// values.
				m_iStrDataIF.GetEQSettings(out m_pEQSetting, iFromIPSTR);
			}
			catch
			{
				return false;
			}

			// Each raw value from -20 to 20 is halved with integer division, which truncates
			// toward zero, so 15 becomes 7 and -15 becomes -7; anything outside that range becomes
			// 0. SetDataToIF doubles 7 back to 14, so odd raw values are not restored exactly.
			m_EQFrontBass = ((m_pEQSetting.m_nEQ_FrontBass >= -20) && (m_pEQSetting.m_nEQ_FrontBass <= 20)) ? m_pEQSetting.m_nEQ_FrontBass / 2 : 0;
			m_EQFrontTreble = ((m_pEQSetting.m_nEQ_FrontTreble >= -20) && (m_pEQSetting.m_nEQ_FrontTreble <= 20)) ? m_pEQSetting.m_nEQ_FrontTreble / 2 : 0;
			m_EQCenterBass = ((m_pEQSetting.m_nEQ_CenterBass >= -20) && (m_pEQSetting.m_nEQ_CenterBass <= 20)) ? m_pEQSetting.m_nEQ_CenterBass / 2 : 0;
			m_EQCenterTreble = ((m_pEQSetting.m_nEQ_CenterTreble >= -20) && (m_pEQSetting.m_nEQ_CenterTreble <= 20)) ? m_pEQSetting.m_nEQ_CenterTreble / 2 : 0;
			m_EQSurroundBass = ((m_pEQSetting.m_nEQ_SurroundBass >= -20) && (m_pEQSetting.m_nEQ_SurroundBass <= 20)) ? m_pEQSetting.m_nEQ_SurroundBass / 2 : 0;
			m_EQSurroundTreble = ((m_pEQSetting.m_nEQ_SurroundTreble >= -20) && (m_pEQSetting.m_nEQ_SurroundTreble <= 20)) ? m_pEQSetting.m_nEQ_SurroundTreble / 2 : 0;
			
			return true;
		}

		///<summary>
		///　現在のstrData値の設定(IPSTRデータへ)
		///　SetDataToIF()
		///</summary>
		public bool SetDataToIF(int iToIPSTR)
		{

			try
			{
				// Doubles each level back to the interface scale, for example -5 becomes -10.
				m_pEQSetting.m_nEQ_FrontBass = m_EQFrontBass * 2;
				m_pEQSetting.m_nEQ_FrontTreble = m_EQFrontTreble * 2;
				m_pEQSetting.m_nEQ_CenterBass = m_EQCenterBass * 2;
				m_pEQSetting.m_nEQ_CenterTreble = m_EQCenterTreble * 2;
				m_pEQSetting.m_nEQ_SurroundBass = m_EQSurroundBass * 2;
				m_pEQSetting.m_nEQ_SurroundTreble = m_EQSurroundTreble * 2;
				
				// The record goes out by ref and comes from the last read or, failing that, from
				// the default instance.
				m_iStrDataIF.PutEQSettings(ref m_pEQSetting, iToIPSTR);
			}
			catch
			{
				// Any exception from the assignments or the put returns false without rethrowing.
				return false;
			}

			return true;
		}

		///<summary>
		///　Updates for Each Field
		///　フロント低音スクロールバーを操作した時の処理
		///</summary>
		public void FrontBassScrollUpdate(object sender, System.EventArgs e)
		{
			// Sender must be a TrackBar or the cast throws; the spin box takes the value and the
			// field is updated to match.
			m_numericUpDownEQFrBass.Value = (decimal)((TrackBar)sender).Value;
			m_EQFrontBass = ((TrackBar)sender).Value;

			FrontEQCurveLine.ReDrawEQLine();

			ParamUpdated(true);
		}

		///<summary>
		///　Updates for Each Field
		///　フロント高音スクロールバーを操作した時の処理
		///</summary>
		public void FrontTrebleScrollUpdate(object sender, System.EventArgs e)
		{
			m_numericUpDownEQFrTreble.Value = (decimal)((TrackBar)sender).Value;
			m_EQFrontTreble = ((TrackBar)sender).Value;

			FrontEQCurveLine.ReDrawEQLine();

			ParamUpdated(true);
		}

		///<summary>
		///　Updates for Each Field
		///　フロント低音テキストボックスの値を直接入力した時の処理
		///</summary>
		public void numFrontBassValueChanged(object sender, System.EventArgs e)
		{
			// Casting the decimal to int drops any fractional part, so a spin box with decimal
			// places gives a whole-number track bar value.
			m_trackBarEQFrBass.Value = (int)((NumericUpDown)sender).Value;
			m_EQFrontBass = (int)((NumericUpDown)sender).Value;

			FrontEQCurveLine.ReDrawEQLine();

			ParamUpdated(true);
		}

		///<summary>
		///　Updates for Each Field
		///　フロント高音テキストボックスの値を直接入力した時の処理
		///</summary>
		public void numFrontTrebleValueChanged(object sender, System.EventArgs e)
		{
			m_trackBarEQFrTreble.Value = (int)((NumericUpDown)sender).Value;
			m_EQFrontTreble = (int)((NumericUpDown)sender).Value;

			FrontEQCurveLine.ReDrawEQLine();

			ParamUpdated(true);
		}

		///<summary>
		///　Updates for Each Field
		///　センター低音スクロールバーを操作した時の処理
		///</summary>
		public void CenterBassScrollUpdate(object sender, System.EventArgs e)
		{
			// Center bass follows the same order as the front handlers: mirror the value, store
			// it, redraw, then flag.
			m_numericUpDownEQCeBass.Value = (decimal)((TrackBar)sender).Value;
			m_EQCenterBass = ((TrackBar)sender).Value;
			
			CenterEQCurveLine.ReDrawEQLine();

			ParamUpdated(true);
		}

		///<summary>
		///　Updates for Each Field
		///　センター低音テキストボックスの値を直接入力した時の処理
		///</summary>
		public void numCenterBassValueChanged(object sender, System.EventArgs e)
		{
			m_trackBarEQCeBass.Value = (int)((NumericUpDown)sender).Value;
			m_EQCenterBass = (int)((NumericUpDown)sender).Value;
			
			CenterEQCurveLine.ReDrawEQLine();

			ParamUpdated(true);
		}

		///<summary>
		///　Updates for Each Field
		///　センター高音スクロールバーを操作した時の処理
		///</summary>
		public void CenterTrebleScrollUpdate(object sender, System.EventArgs e)
		{
			m_numericUpDownEQCeTreble.Value = (decimal)((TrackBar)sender).Value;
			m_EQCenterTreble = ((TrackBar)sender).Value;

			CenterEQCurveLine.ReDrawEQLine();

			ParamUpdated(true);
		}

		///<summary>
		///　Updates for Each Field
		///　センター高音テキストボックスの値を直接入力した時の処理
		///</summary>
		public void numCenterTrebleValueChanged(object sender, System.EventArgs e)
		{
			m_trackBarEQCeTreble.Value = (int)((NumericUpDown)sender).Value;
			m_EQCenterTreble = (int)((NumericUpDown)sender).Value;

			CenterEQCurveLine.ReDrawEQLine();

			ParamUpdated(true);
		}

		///<summary>
		///　Updates for Each Field
		///　サラウンド低音スクロールバーを操作した時の処理
		///</summary>
		public void SourrondBassScrollUpdate(object sender, System.EventArgs e)
		{
			// Surround handlers redraw only the surround curve; the other channels' pictures are
			// untouched.
			m_numericUpDownEQSrBass.Value = (decimal)((TrackBar)sender).Value;
			m_EQSurroundBass = ((TrackBar)sender).Value;

			SurroundEQCurveLine.ReDrawEQLine();

			ParamUpdated(true);
		}

		///<summary>
		///　Updates for Each Field
		///　サラウンド高音スクロールバーを操作した時の処理
		///</summary>
		public void SourrondTrebleScrollUpdate(object sender, System.EventArgs e)
		{
			m_numericUpDownEQSrTreble.Value = (decimal)((TrackBar)sender).Value;
			m_EQSurroundTreble = ((TrackBar)sender).Value;

			SurroundEQCurveLine.ReDrawEQLine();

			ParamUpdated(true);
		}

		///<summary>
		///　Updates for Each Field
		///　サラウンド低音テキストボックスの値を直接入力した時の処理
		///</summary>
		public void numSourrondBassValueChanged(object sender, System.EventArgs e)
		{
			// Track bar and field take the same truncated value, so they always match after this
			// call.
			m_trackBarEQSrBass.Value = (int)((NumericUpDown)sender).Value;
			m_EQSurroundBass = (int)((NumericUpDown)sender).Value;

			SurroundEQCurveLine.ReDrawEQLine();

			ParamUpdated(true);
		}

		///<summary>
		///　Updates for Each Field
		///　サラウンド高音テキストボックスの値を直接入力した時の処理
		///</summary>
		public void numSourrondTrebleValueChanged(object sender, System.EventArgs e)
		{
			// Sets the flag last, after the redraw; a caller polling IsParamUpdated sees it only
			// once the new curve is drawn.
			m_trackBarEQSrTreble.Value = (int)((NumericUpDown)sender).Value;
			m_EQSurroundTreble = (int)((NumericUpDown)sender).Value;

			SurroundEQCurveLine.ReDrawEQLine();

			ParamUpdated(true);
		}
	} //End of class EQSetting...
} //End of namespace...
