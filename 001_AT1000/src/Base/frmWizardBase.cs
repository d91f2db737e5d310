/*
 * Base form for wizard-style screens: it places a title picture and a step-menu control across the
 * top of the form. Its properties pass straight through to those two controls, so derived forms or
 * the designer can set the step count, the current step and the title image. Two bool fields
 * remember the last visibility value set for the menu and for the banner background, and their
 * setters also update the controls or swap the background image. When the form closes during new
 * setup, with the menu shown and the exit target chosen, the user must confirm before the
 * application ends.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AT_1000.Controls;
using AT_1000.Properties;
using AT_1000.Share;

namespace AT_1000.Base
{
    public class frmWizardBase : frmWinProcBase
    {
        /// <summary>
        /// Holds only the last value given to WizardVisible; the constructor never sets it, so it
        /// reads false until the setter runs, even though both controls start visible.
        /// </summary>
        private bool _WizardVisible;
        /// <summary>
        /// Reads false until BlueLineVisible is assigned, although InitializeComponent already puts
        /// the banner image on the form.
        /// </summary>
        private bool _BlueLineVisible;
        private IContainer components;
        protected CWizardMenuCmp wmcWizard;
        protected PictureBox picWizardTitle;

        #region プロパティ

        /// <summary>
        /// ウィザード全体数
        /// </summary>
        [Browsable(true), Description("ウィザード全体数")]
        public int WizardNum
        {
            get
            {
                return this.wmcWizard.WizardNum;
            }

            set
            {
                this.wmcWizard.WizardNum = value;
            }
        }

        /// <summary>
        /// ウィザードの現在地
        /// </summary>
        [Browsable(true), Description("ウィザードの現在地")]
        public int WizardPosition
        {
            get
            {
                return this.wmcWizard.WizardPosition;
            }

            set
            {
                this.wmcWizard.WizardPosition = value;
            }
        }

        /// <summary>
        /// ウィザードのタイトルタブの画像
        /// </summary>
        [Browsable(true), Description("ウィザードのタイトルタブの画像")]
        public Image WizardTitleImage
        {
            get
            {
                return this.picWizardTitle.Image;
            }

            set
            {
                this.picWizardTitle.Image = value;
            }
        }

        /// <summary>
        /// ウィザードのメニューの表示・非表示
        /// </summary>
        [Browsable(true), Description("ウィザードのメニューの表示・非表示")]
        public bool WizardVisible
        {
            get
            {
                return this._WizardVisible;
            }

            set
            {
                this._WizardVisible = value;

                // The title picture and the menu are always shown or hidden together, so the two
                // never disagree.
                if (this._WizardVisible == true)
                {
                    this.picWizardTitle.Visible = true;
                    this.wmcWizard.Visible = true;
                }
                else
                {
                    this.picWizardTitle.Visible = false;
                    this.wmcWizard.Visible = false;
                }
            }
        }

        /// <summary>
        /// 上部青線（背景）の表示・非表示
        /// </summary>
        [Browsable(true), Description("上部青線（背景）の表示・非表示")]
        public bool BlueLineVisible
        {
            get
            {
                return this._BlueLineVisible;
            }

            set
            {
                this._BlueLineVisible = value;

                if (this._BlueLineVisible == true)
                {
                    // Restores the same banner resource that InitializeComponent assigns; false
                    // removes it and leaves the plain form background.
                    this.BackgroundImage = Resources.AT1000最上部帯;
                }
                else
                {
                    this.BackgroundImage = null;
                }
            }
        }

        #endregion

        public frmWizardBase()
        {
            this.InitializeComponent();
        }



        protected void frmBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // All three conditions must hold for the prompt to appear; otherwise the close goes
            // ahead with no question, for example when NewSet is false.
            if (ProgramBase._stInitSelect.NewSet == true && this.WizardVisible == true && this.NextForm == TabForm.EXIT)
            {
                // Button2 (No) is the default, so pressing Enter does not quit.
                if (MessageBox.Show("AT-1000データ入力ソフトを終了してよろしいですか？", "AT-1000データ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The flag is cleared before Exit because Application.Exit raises FormClosing
                    // on every open form; with NewSet false, those later calls skip the prompt.
                    ProgramBase._stInitSelect.NewSet = false;
                    System.Windows.Forms.Application.Exit();
                }
                else
                {
                    // Cancelling the close keeps this form open, and the flag is left set.
                    e.Cancel = true;
                    return;
                }
            }
        }

        #region コンポーネントデザイナーで生成されたコード

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWizardBase));
            this.picWizardTitle = new System.Windows.Forms.PictureBox();
            this.wmcWizard = new AT_1000.Controls.CWizardMenuCmp();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // picWizardTitle
            // 
            this.picWizardTitle.Location = new System.Drawing.Point(30, 8);
            this.picWizardTitle.Name = "picWizardTitle";
            this.picWizardTitle.Size = new System.Drawing.Size(150, 35);
            this.picWizardTitle.TabIndex = 1;
            this.picWizardTitle.TabStop = false;
            // 
            // wmcWizard
            // 
            this.wmcWizard.Location = new System.Drawing.Point(190, 8);
            this.wmcWizard.Name = "wmcWizard";
            this.wmcWizard.Size = new System.Drawing.Size(550, 35);
            this.wmcWizard.TabIndex = 0;
            this.wmcWizard.WizardNum = 7;
            this.wmcWizard.WizardPosition = 5;
            // 
            // frmWizardBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AT_1000.Properties.Resources.AT1000最上部帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.picWizardTitle);
            this.Controls.Add(this.wmcWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(786, 687);
            this.Name = "frmWizardBase";
            this.Text = "frmWizardBase";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBase_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
