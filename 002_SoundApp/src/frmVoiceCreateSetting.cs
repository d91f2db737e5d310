/*
 * Lets the user edit six speech synthesis values held in SetTbl, which the caller fills before the
 * form is shown. Load copies each matching setting into its NumericUpDown, clamped to the
 * control's range, and the reset button does the same from DefaultValue. Saving writes the control
 * values back into the same T_SETTING objects and then calls VoiceCreateSettingWrite when the
 * owner is frmVoiceCreate. Closing without saving asks before discarding edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AT_1000.Database;
using AT_1000.Entities;
using SoundApp.SoundLogic;

namespace SoundApp
{
    /// <summary>音声合成 詳細設定フォーム</summary>
    public partial class frmVoiceCreateSetting : Form
    {
        /// <summary>音声合成設定（音声作成画面と同じリストを参照する）</summary>
        public List<T_SETTING> SetTbl;

        /// <summary>設定を登録したか</summary>
        public bool Updated;

        /// <summary>初期化処理</summary>
        public frmVoiceCreateSetting()
        {
            InitializeComponent();

            // An empty list is only a starting value. Settings missing from SetTbl are skipped
            // everywhere, which leaves their controls at the designer defaults.
            this.SetTbl = new List<T_SETTING>();
            this.Updated = false;
        }

        /// <summary>フォームを読み込んだ時のイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmVoiceCreateSetting_Load(object sender, EventArgs e)
        {
            this.ShowSetting(false);
        }

        /// <summary>登録ボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            foreach (var Item in this.GetControlList())
            {
                T_SETTING Setting = this.GetSetting(Item.Key);
                if (Setting != null)
                {
                    // Values are stored as integer text, and the cast drops any fraction. Keys
                    // with no matching row are skipped.
                    Setting.KeyValue = ((int)Item.Value.Value).ToString();
                }
            }

            // 設定の書込・音声合成ライブラリへの反映は音声作成画面が行う
            if (this.Owner is frmVoiceCreate)
            {
                ((frmVoiceCreate)this.Owner).VoiceCreateSettingWrite();
            }

            // Updated is set before Close, so the FormClosing check returns without asking about
            // unsaved changes.
            this.Updated = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>初期値ボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInit_Click(object sender, EventArgs e)
        {
            if (CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreateSetting_Init, this.Text) == DialogResult.Yes)
            {
                this.ShowSetting(true);
            }
        }

        /// <summary>閉じるボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>フォームを閉じる時のイベント（登録していない変更の破棄確認）</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmVoiceCreateSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Updated)
            {
                return;
            }

            // An edit counts as a change when a found setting's KeyValue differs from the control
            // value written as integer text.
            bool Changed = this.GetControlList().Any(x => this.GetSetting(x.Key) != null && this.GetSetting(x.Key).KeyValue != ((int)x.Value.Value).ToString());

            // Any answer other than Yes cancels the close.
            if (Changed && CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreateSetting_Change, this.Text) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        /// <summary>設定値を表示する</summary>
        /// <param name="defaultValue">[true]: 初期値, [false]: 現在値</param>
        private void ShowSetting(bool defaultValue)
        {
            foreach (var Item in this.GetControlList())
            {
                T_SETTING Setting = this.GetSetting(Item.Key);
                decimal Value;
                // A missing row or unparsable text leaves the control's value unchanged.
                if (Setting == null || decimal.TryParse(defaultValue ? Setting.DefaultValue : Setting.KeyValue, out Value) == false)
                {
                    continue;
                }
                // Out-of-range values are clamped; e.g. a stored volume of 300 shows as 200, the
                // numVolume maximum.
                Item.Value.Value = Math.Max(Item.Value.Minimum, Math.Min(Item.Value.Maximum, Value));
            }
        }

        /// <summary>キー名称と入力コントロールの一覧</summary>
        private Dictionary<string, NumericUpDown> GetControlList()
        {
            // A new dictionary is built on each call. It pairs each setting key with its control,
            // and load, save and the close check all use the same pairing.
            return new Dictionary<string, NumericUpDown>()
            {
                { CDbTable_Setting.KEYNAME_VOLUME, this.numVolume },
                { CDbTable_Setting.KEYNAME_SPEED, this.numSpeed },
                { CDbTable_Setting.KEYNAME_PITCH, this.numPitch },
                { CDbTable_Setting.KEYNAME_PAUSE_LONG, this.numPauseLong },
                { CDbTable_Setting.KEYNAME_PAUSE_MIDDLE, this.numPauseMiddle },
                { CDbTable_Setting.KEYNAME_PAUSE_SHORT, this.numPauseShort },
            };
        }

        /// <summary>設定行を取得する</summary>
        private T_SETTING GetSetting(string key)
        {
            // Rows are matched on SECTION_HOYA and the key; null entries are skipped and the first
            // match is returned.
            return this.SetTbl.Where(x => x != null && x.Section == CDbTable_Setting.SECTION_HOYA && x.KeyName == key).FirstOrDefault();
        }
    }
}
