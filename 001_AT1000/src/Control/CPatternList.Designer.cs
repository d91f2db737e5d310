using AT_1000.Base;
using System.Windows.Forms;

namespace AT_1000.Control
{
    partial class CPatternList : ctlBase
    {
        
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uctTimeRowHeader = new CTimeRowHeader();
            this.uctPatternTimeTable = new CPatternTimeTable();
            this.SuspendLayout();
            // 
            // uctTimeRowHeader
            // 
            this.uctTimeRowHeader.AutoSize = true;
            this.uctTimeRowHeader.LeftScale = false;
            this.uctTimeRowHeader.Location = new System.Drawing.Point(-4, 0);
            this.uctTimeRowHeader.Margin = new System.Windows.Forms.Padding(0);
            this.uctTimeRowHeader.Name = "uctTimeRowHeader";
            this.uctTimeRowHeader.RightScale = true;
            this.uctTimeRowHeader.Size = new System.Drawing.Size(56, 460);
            this.uctTimeRowHeader.TabIndex = 0;
            // 
            // uctPatternTimeTable
            // 
            this.uctPatternTimeTable.EditStepIndex = -1;
            this.uctPatternTimeTable.GrayOut = false;
            this.uctPatternTimeTable.IsOutputErrorLog = false;
            this.uctPatternTimeTable.IsOutputTraceLog = false;
            this.uctPatternTimeTable.ListPattern = null;
            this.uctPatternTimeTable.ListPattern10 = null;
            this.uctPatternTimeTable.ListStep = null;
            this.uctPatternTimeTable.Location = new System.Drawing.Point(39, 0);
            this.uctPatternTimeTable.MouseDownRowIndex = -1;
            this.uctPatternTimeTable.MoveUp = AT_1000.Base.MoveUpStatus.Non;
            this.uctPatternTimeTable.MoveUpEndHour = 0;
            this.uctPatternTimeTable.MoveUpEndMin = 0;
            this.uctPatternTimeTable.MoveUpStartHour = 0;
            this.uctPatternTimeTable.MoveUpStartMin = 0;
            this.uctPatternTimeTable.Name = "uctPatternTimeTable";
            this.uctPatternTimeTable.Size = new System.Drawing.Size(154, 454);
            this.uctPatternTimeTable.TabIndex = 1;
            this.uctPatternTimeTable.UseType = AT_1000.Control.CPatternTimeTable.UseModeType.SINGLE;
            this.uctPatternTimeTable.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.uctPatternTimeTable_CellMouseUp);
            this.uctPatternTimeTable.EditStepIndexChanged += new System.EventHandler(this.uctPatternTimeTable_EditStepIndexChanged);
            this.uctPatternTimeTable.StepSelectCheckRequest += new System.EventHandler(this.uctPatternTimeTable_StepSelectCheckRequest);
            // 
            // CPatternList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.uctPatternTimeTable);
            this.Controls.Add(this.uctTimeRowHeader);
            this.Name = "CPatternList";
            this.Size = new System.Drawing.Size(194, 458);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private CTimeRowHeader uctTimeRowHeader;
        private CPatternTimeTable uctPatternTimeTable;

    }
}
