/*
 * Draws a ten-segment level meter. Callers push a level through Value, which clamps it to 0–10 and
 * moves the peak marker up when the new value is higher. Each change invalidates the control, so
 * OnPaint redraws the segments, a vertical peak line and a caption below them. A Value of 0 also
 * clears the peak, so the marker stays only while the level is nonzero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoundApp.Control
{
    /// <summary>
    /// 音量レベルメーター（10段階）
    /// </summary>
    public partial class CSoundLevelCmp : UserControl
    {
        #region 定義

        /// <summary>レベルの段階数（CDefines.LevelThreshold L0～L9 で判定した 0～10）</summary>
        private const int LevelMax = 10;

        #endregion

        #region フィールド

        /// <summary>ピークレベル（0～10）</summary>
        private int _Level = 0;

        /// <summary>現在のレベル（0～10）</summary>
        private int _Value = 0;

        #endregion

        #region プロパティ

        /// <summary>
        /// ピークレベル（0～10）。Value の最大値を保持して目盛の線で表示し、Value が 0 になると戻る
        /// </summary>
        public int Level
        {
            get { return _Level; }
            set
            {
                // Setting Level directly clamps it but skips the peak rule in Value, so a later
                // Value above it replaces it.
                _Level = Math.Max(0, Math.Min(LevelMax, value));
                this.Invalidate();
            }
        }

        /// <summary>
        /// 現在のレベル（点灯する目盛の数 0～10）
        /// </summary>
        public int Value
        {
            get { return _Value; }
            set
            {
                // Out-of-range input is clamped first, so -5 becomes 0 and clears the peak, and 15
                // becomes 10.
                _Value = Math.Max(0, Math.Min(LevelMax, value));

                // ピーク保持（停止時の 0 で解除）
                if (_Value == 0) _Level = 0;
                else if (_Value > _Level) _Level = _Value;
                this.Invalidate();
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSoundLevelCmp()
        {
            InitializeComponent();
        }

        #endregion

        #region 描画

        /// <summary>
        /// レベルメーター描画
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int gap = 3;
            // Ten bars share the width with eleven 3-pixel gaps. For the default 240-pixel width,
            // (240 - 33) / 10 = 20 pixels per bar, and the remainder is dropped.
            int width = (this.ClientSize.Width - gap * (LevelMax + 1)) / LevelMax;
            int height = this.ClientSize.Height - 20;
            // A control too small for the bars draws nothing at all, not even the caption.
            if (width <= 0 || height <= 0) return;

            for (int i = 0; i < LevelMax; i++)
            {
                Color color;
                // Unlit bars are grey, and lit bars 0–5 are green, 6–7 gold and 8–9 red.
                if (i >= _Value) color = Color.Gainsboro;       // 消灯
                else if (i < 6) color = Color.LimeGreen;         // 通常
                else if (i < 8) color = Color.Gold;              // 大
                else color = Color.Red;                          // 過大

                using (SolidBrush brush = new SolidBrush(color))
                {
                    e.Graphics.FillRectangle(brush, gap + i * (width + gap), 4, width, height);
                }
            }

            // ピークレベル
            if (_Level > 0)
            {
                // Puts the line in the gap after the last peak segment. With width 20 and Level 4
                // this gives 3 + 92 - 1 - 1 = 93, between segment 3 ending at 92 and segment 4
                // starting at 95.
                int x = gap + _Level * (width + gap) - gap / 2 - 1;
                e.Graphics.DrawLine(Pens.DimGray, x, 1, x, height + 6);
            }
            TextRenderer.DrawText(e.Graphics, "レベル", this.Font, new Point(gap, height + 6), this.ForeColor);
        }

        #endregion
    }
}
