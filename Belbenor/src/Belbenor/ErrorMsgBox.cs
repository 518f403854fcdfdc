/*
 * Shows the last error text from the settings interface given to Init in a message box; before
 * Init, the box has no text.
 */
using System.Windows.Forms;
using IPSTRDataIFLib;

namespace Belbenor
{
	internal class ErrorMsgBox
	{
		static private IPSTRSettings			m_iStrDataIF			= null;
		static public void Init(IPSTRSettings iStrDataIF)
		{
			m_iStrDataIF = iStrDataIF;
		}

		static public void Show()
		{
			string strError = null;

			if (m_iStrDataIF != null)
			{
				((IIPSTRSettings)m_iStrDataIF).GetLastError(out strError);
			}
			MessageBox.Show(strError, "Error");
		}
	}
}
