/*
 * Wraps the user ID combo, full-name label and password box in one control, and forwards changes
 * of the user ID selection to the owner through ChangedUserID.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using PrinoFen.ctl;
using PrinoFen.ds;
using PrinoFen.ds.dsLogDataTableAdapters;
using PrinoFen.fnc;

namespace PrinoFen.uc
{
    public partial class ucLogin : System.Windows.Forms.UserControl
    {
        public delegate void UserIDSelectedIndexChanged(object sender, EventArgs e);

        public event UserIDSelectedIndexChanged ChangedUserID;
        //-------------------------------------------------------
        //　コンストラクタ
        //-------------------------------------------------------
        public ucLogin()
        {
            InitializeComponent();
        }

        //--------------------------------------------------------
        //　イベント
        //--------------------------------------------------------

        private void cmbUserID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Raises ChangedUserID with this control as sender, and only when a handler is
            // attached.
            if (ChangedUserID != null)
            {
                ChangedUserID(this, e);
            }
        }
    }
}
