/*
 * Lets the user clear the sound data of one or more channels picked from the channel lists
 * inherited from frmSoundBase, and play a single selected channel before deleting. One selection
 * handler serves the plain grid and both tab-page grids. It keeps the player's channel and the
 * delete button in step with whichever grid is shown. Deleting confirms once for the whole
 * selection, clears each channel that has data, and gives it back its default name. It then
 * refreshes the lists and reruns the selection handler. While playback runs, all list and menu
 * controls are disabled until the player reports it has stopped.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using AT_1000;
using AT_1000.Control;
using AT_1000.SoundLogic;
using SoundApp.SoundLogic;
using SoundApp.Control;
using static SoundApp.SoundLogic.CMessageDialog;

namespace SoundApp
{
    public partial class frmChannelDelete : frmSoundBase
    {
        /// <summary>
        /// Marks this function in the shared menu and routes all three grids to one handler, so
        /// play and delete state follows whichever grid the user is working in.
        /// </summary>
        public frmChannelDelete()
        {
            InitializeComponent();
            SoundMenu.SelectedButton = CSoundMenu.SoundFunc.Func_ChannelDelete;
            dgvChannel.SelectionChanged += dgvChannel_SelectionChanged;
            dgvChannelTab1.SelectionChanged += dgvChannel_SelectionChanged;
            dgvChannelTab2.SelectionChanged += dgvChannel_SelectionChanged;
        }

        private void frmChannelDelete_Load(object sender, EventArgs e)
        {
            // Multi-select lets several channels be deleted in one click; the player still only
            // takes a channel when exactly one row is selected.
            dgvChannel.MultiSelect = true;
            dgvChannelTab1.MultiSelect = true;
            dgvChannelTab2.MultiSelect = true;
        }

        private void frmChannelDelete_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops any playback still running before the form goes away.
            if (SoundPlayCmp.Playing) SoundPlayCmp.StopPlaying();
        }

        /// <summary>
        /// Makes two passes over the selected rows. The first looks for any channel in use (use
        /// flag 1) or holding sound (exist flag 1) and picks one confirmation, with the in-use
        /// warning winning. The second runs only on Yes and deletes and renames just the rows whose
        /// exist flag is 1.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int ch = 0;

            if (GetSelectedDataGridView().SelectedRows.Count == 0)
            {
                ShowMessageDialog(DialogMessage.DeleteChannel_NotSelected, this.Text);
                return;
            }

            bool soundFileExist = false;
            bool channelUsed = false;
            var dgv = GetSelectedDataGridView();
            foreach (DataGridViewRow r in dgv.SelectedRows)
            {
                if (ChLogic.GetUseFlag(ChLogic.MesTbl[GetChannelIndex(r.Index)].MessageChannelId) == 1) channelUsed = true;
                if (ChLogic.GetExistFlag(ChLogic.MesTbl[GetChannelIndex(r.Index)].MessageChannelId) == 1) soundFileExist = true;
            }
            // Starting at No means that when no selected channel is in use or has sound, no dialog
            // appears and nothing is deleted.
            var result = DialogResult.No;
            if (channelUsed) result = ShowMessageDialog(DialogMessage.DeleteChannel_ChannelUsed, this.Text);
            else if (soundFileExist) result = ShowMessageDialog(DialogMessage.DeleteChannel_SoundFileExist, this.Text);
            if (result == DialogResult.Yes)
            {
                foreach (DataGridViewRow r in dgv.SelectedRows)
                {
                    ch = ChLogic.MesTbl[GetChannelIndex(r.Index)].MessageChannelId;
                    if (ChLogic.GetExistFlag(ch) == 1)
                    {
                        // After the data is cleared, the channel's name is reset to the default
                        // for the current Mode.
                        ChLogic.DeleteChannelList(ch);
                        ChLogic.UpdateChannelList(ch, ChLogic.GetDefaultChannelName(ch, Mode));
                    }
                }
                // Reloads the table and list, then reruns the selection handler so the play and
                // delete buttons match the cleared channels.
                UpdateMessageTbl();
                ShowListView();
                dgvChannel_SelectionChanged(dgv, e);
            }
        }

        private void SoundPlayCmp_PlayClick(object sender, PlayEventArgs e)
        {
            // Locks the menu, all grids and delete for the length of playback; SoundStop undoes
            // it.
            SetControlNonActive();
        }

        private void SoundPlayCmp_SoundStop(object sender, EventArgs e)
        {
            SetControlActive();
        }

        /// <summary>
        /// A channel goes to the player only when exactly one row is selected in the grid on view:
        /// the plain grid, or tab page 0 or 1. Any other count disables play. Delete is enabled
        /// when at least one selected row has sound data, so an empty selection disables it.
        /// </summary>
        private void dgvChannel_SelectionChanged(object sender, EventArgs e)
        {
            if ((!_ChannelListTabVisible && dgvChannel.SelectedRows.Count == 1)
                || (_ChannelListTabVisible && tabChannelList.SelectedIndex == 0 && dgvChannelTab1.SelectedRows.Count == 1)
                || (_ChannelListTabVisible && tabChannelList.SelectedIndex == 1 && dgvChannelTab2.SelectedRows.Count == 1))
            {
                SoundPlayCmp.MessageChannel = this.SelectedChannelId;
            }
            else SoundPlayCmp.PlayButtonEnable = false;

            if (GetSelectedDataGridView().SelectedRows.Cast<DataGridViewRow>()
                                         .Any(x => ChLogic.GetExistFlag(ChLogic.MesTbl[GetChannelIndex(x.Index)].MessageChannelId) == 1)) btnDelete.Enabled = true;
            else btnDelete.Enabled = false;
        }

        private void SetControlNonActive()
        {
            SoundMenu.Enabled = false;
            dgvChannel.Enabled = false;
            dgvChannelTab1.Enabled = false;
            dgvChannelTab2.Enabled = false;
            btnDelete.Enabled = false;
        }

        private void SetControlActive()
        {
            SoundMenu.Enabled = true;
            dgvChannel.Enabled = true;
            dgvChannelTab1.Enabled = true;
            dgvChannelTab2.Enabled = true;
            btnDelete.Enabled = true;
        }
    }
}
