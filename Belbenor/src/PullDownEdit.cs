/*
 * Places a drop-down list over one ListView subitem so a value can be picked from the given
 * strings, and reports back through two events. Choiced is raised on every selection change by the
 * user. LostFocus is raised when focus leaves before any such change and stays silent afterwards.
 * The caller reads the result with GetString or GetSelectedIndex and calls Destroy to dispose the
 * box and its font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

//	ComboBox用クラス
internal class PullDownEdit
{
    private ComboBox m_PullDownEdit;
    private ListView m_LV;
    private ListViewItem.ListViewSubItem m_LVSubItem;
    /// <summary>
    /// v and w hold the handlers added through Choiced and LostFocus. The custom accessors combine
    /// delegates into these fields and remove them from them.
    /// </summary>
    private EventHandler v;
    private EventHandler w;

    /// <summary>
    /// Set by the first selection change and never reset. After that, LostFocus is no longer
    /// raised.
    /// </summary>
    private bool bChangeFlag;

    public event EventHandler Choiced
    {
        add
        {
            v = (EventHandler)System.Delegate.Combine(v, value);
        }
        remove
        {
            v = (EventHandler)System.Delegate.Remove(v, value);
        }
    }
    public event EventHandler LostFocus
    {
        add
        {
            w = (EventHandler)System.Delegate.Combine(w, value);
        }
        remove
        {
            w = (EventHandler)System.Delegate.Remove(w, value);
        }
    }

    public PullDownEdit(ListView LV, ListViewItem.ListViewSubItem LVSBITM, String[] strPullDownString)
    {
        //初期化
        //新規のを作成し、ビューに貼る

        m_LV = LV;
        m_PullDownEdit = new ComboBox();
        m_PullDownEdit.Font = new Font("Arial", 9);


        //指定したＳｕｂＩｔｅｍの枠（ＢＯＲＤＥＲ）に
        //作った編集ボックスをビッタリ貼り付ける
        ReLocatePullDownEditWindow(LVSBITM);
        // The index to select. It stays 0 when no string matches the subitem's current text, so
        // the first entry is chosen.
        int iFlag = 0;

        if (strPullDownString.Length == 0)
        {
            iFlag = 0;
            // With no strings, a single empty entry is added so that SelectedIndex 0 below is
            // valid.
            m_PullDownEdit.Items.Add("");
        }
        else
        {
            Size wrkPullDownWindowSize;
            wrkPullDownWindowSize = new Size();
            Point wrkPullDownWindowPosition;
            int b;

            wrkPullDownWindowSize.Height = m_LVSubItem.Bounds.Size.Height;
            wrkPullDownWindowSize.Width = m_LVSubItem.Bounds.Size.Width;
            wrkPullDownWindowPosition = m_LVSubItem.Bounds.Location;

            for (b = 0; b < strPullDownString.Length; b++)
            {
                m_PullDownEdit.Items.Add(strPullDownString[b]);
                // A string counts as too wide when its length times 8 exceeds the current width.
                // The box then grows to length times 10, and its left edge moves left by the
                // growth so the right edges line up. Example: a subitem 60 wide at X 100 with a
                // 10-character string gives 80 > 60, so the width becomes 100 and X becomes 100 -
                // 40 = 60.
                if (wrkPullDownWindowSize.Width < strPullDownString[b].Length * 8)
                {
                    wrkPullDownWindowSize.Width = strPullDownString[b].Length * 10;
                    wrkPullDownWindowPosition.X = m_LVSubItem.Bounds.X
                        - (wrkPullDownWindowSize.Width - m_LVSubItem.Bounds.Size.Width);
                }
                // Later matches overwrite iFlag, so the last string equal to the subitem's text
                // wins.
                if (strPullDownString[b].Equals(LVSBITM.Text))
                {
                    iFlag = b;
                }
            }
            m_PullDownEdit.Size = wrkPullDownWindowSize;
            // The shifted position is used only when the box would come within 40 px of the list
            // view's right edge (both in the list view's own coordinates).
            if (m_LV.Width - 40 < m_PullDownEdit.Right)
            {
                m_PullDownEdit.Location = wrkPullDownWindowPosition;
            }
        }

        // The initial selection is made before SelectedIndexChanged is hooked up, so it neither
        // raises Choiced nor sets bChangeFlag. DropDownList style then rules out typed text.
        m_PullDownEdit.SelectedIndex = iFlag;
        m_PullDownEdit.DropDownStyle = ComboBoxStyle.DropDownList;

        // As a child of the list view, the box's location taken from subitem bounds is in the list
        // view's client coordinates.
        LV.Controls.Add(m_PullDownEdit);
        m_PullDownEdit.BringToFront();
        m_PullDownEdit.Focus();

        m_PullDownEdit.SelectedIndexChanged += new System.EventHandler(this.m_PullDownEdit_SelectedIndexChanged);
        m_PullDownEdit.LostFocus += new System.EventHandler(this.m_PullDownEdit_LostFocus);

        try
        {
            if (LV.SelectedItems[0] != null)
            {
                // Repaints the first cell of the selected row. Indexing SelectedItems throws when
                // nothing is selected, and the catch ignores that.
                LV.Invalidate(LV.SelectedItems[0].SubItems[0].Bounds);
            }
        }
        catch
        {
            //Do nothing
        }
    }

    private void m_PullDownEdit_LostFocus(object sender, EventArgs e)
    {
        if (!bChangeFlag)
        {
            w(this, EventArgs.Empty);
        }
    }

    private void m_PullDownEdit_SelectedIndexChanged(object sender, EventArgs e)
    {
        bChangeFlag = true;
        v(this, EventArgs.Empty);
    }

    public void ReLocatePullDownEditWindow(ListViewItem.ListViewSubItem LVSBITM)
    {
        // Moves and resizes the box to exactly the given subitem's bounds and makes that subitem
        // the current one. Any widening done by the constructor is dropped.
        m_LVSubItem = LVSBITM;
        m_PullDownEdit.Location = m_LVSubItem.Bounds.Location;
        m_PullDownEdit.Size = m_LVSubItem.Bounds.Size;
    }

    public String GetString()
    {
        // GetString and GetSelectedIndex read the live box, so they work only until Destroy sets
        // it to null.
        return m_PullDownEdit.Text;
    }

    public int GetSelectedIndex()
    {
        return m_PullDownEdit.SelectedIndex;
    }
    public void Destroy()
    {
        // The null check makes later calls do nothing.
        if (m_PullDownEdit != null)
        {
            // Going away is no loss of focus to report: under Mono it would destroy the editor again.
            m_PullDownEdit.LostFocus -= new System.EventHandler(this.m_PullDownEdit_LostFocus);
            // The box does not dispose the font it was given.
            Font font = m_PullDownEdit.Font;
            m_PullDownEdit.Dispose();
            font.Dispose();
            m_PullDownEdit = null;
        }
    }
}
