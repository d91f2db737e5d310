/*
 * Lets the user pick one fixed, removable or network drive and hands its name back to the caller.
 * The constructor fills the list from DriveInfo.GetDrives and preselects the drive matching the
 * saved export path history. OK copies the shown text into Drive and closes with DialogResult.OK,
 * while Cancel closes with DialogResult.No.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AT_1000.Logic;
using AT_1000.Base;
using AT_1000.Share;

namespace AT_1000
{
    public partial class frmDriveSelect : frmWinProcBase
    {
        /// <summary>
        /// Stays empty unless OK was pressed, so callers should check for DialogResult.OK before
        /// reading it.
        /// </summary>
        public String Drive
        {
            get
            {
                return _DriveName;
            }
        }

        private String _DriveName = String.Empty;

        /// <summary>
        /// ドライブ選択画面
        /// </summary>
        public frmDriveSelect()
        { 
            InitializeComponent();

            int iListNo = 0;
            int iNo = -1;

            DriveInfo[] info = DriveInfo.GetDrives();

            for (int ii = 0; ii < info.Length; ii++)
            {
                if (info[ii].DriveType == DriveType.Fixed ||
                    info[ii].DriveType == DriveType.Removable ||
                    info[ii].DriveType == DriveType.Network)
                {
                    cbxDrive.Items.Add(info[ii]);
                    // iNo counts only the drives added, so it matches the combo index rather than
                    // the DriveInfo index; e.g. C: fixed, D: CD-ROM and E: removable with history
                    // "E:\" give the items C:, E: and select index 1.
                    iNo++;

                    if (Properties.Settings.Default.FileExportPathHistory == info[ii].ToString())
                    {
                        iListNo = iNo;
                    }
                }
            }

            // DropDownList stops the user from typing text, so cbxDrive.Text at OK is the name of
            // a listed drive.
            cbxDrive.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxDrive.SelectedIndex = iListNo;
        }

        #region [ コントロール関連 ]


        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this._DriveName = this.cbxDrive.Text;
            this.DialogResult = DialogResult.OK;
            this.Visible = false;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Visible = false;
            this.Close();
        }
        #endregion
    }
}
