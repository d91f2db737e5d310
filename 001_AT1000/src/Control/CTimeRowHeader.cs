/*
 * Draws an hour scale for a pattern timetable, with 25 lines from 0:00 to 24:00, each placed
 * TOP_OFFSET plus hour times HOUR_HEIGHT pixels from the top. A label appears every third hour,
 * and gray ticks can be shown at the left edge, at the right edge of the scale area, or both.
 * LeftScale and RightScale only store a flag and invalidate, so OnPaint reads them again on every
 * repaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AT_1000.Control
{
    /// <summary>
    /// パターン時刻表の行ヘッダ（0:00～24:00の時刻目盛）
    /// 時刻表（CPatternTimeTable）の列ヘッダの高さと１時間の行の高さに合わせて描画します。
    /// </summary>
    public partial class CTimeRowHeader : UserControl
    {
        #region 定数

        /// <summary>
        /// 0:00の位置（時刻表の列ヘッダの高さ）
        /// </summary>
        private const int TOP_OFFSET = 22;

        /// <summary>
        /// １時間の高さ（10分１行×６行）
        /// </summary>
        private const int HOUR_HEIGHT = 18;

        /// <summary>
        /// 目盛の長さ（時）
        /// </summary>
        private const int SCALE_LONG = 6;

        /// <summary>
        /// 目盛の長さ（30分）
        /// </summary>
        private const int SCALE_SHORT = 3;

        /// <summary>
        /// 目盛を描く幅（時刻表と重ならない部分の右端）
        /// </summary>
        private const int SCALE_AREA_WIDTH = 43;

        #endregion

        private bool _LeftScale;
        private bool _RightScale;

        /// <summary>
        /// 左側に目盛を表示する
        /// </summary>
        public bool LeftScale
        {
            get { return _LeftScale; }
            set { _LeftScale = value; this.Invalidate(); }
        }

        /// <summary>
        /// 右側（時刻表側）に目盛を表示する
        /// </summary>
        public bool RightScale
        {
            get { return _RightScale; }
            set { _RightScale = value; this.Invalidate(); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CTimeRowHeader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 時刻と目盛の描画
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The label font keeps the control's family but uses a fixed 7-point size, and it is
            // created and disposed on every paint.
            using (Font font = new Font(this.Font.FontFamily, 7F))
            {
                for (int hour = 0; hour <= 24; hour++)
                {
                    // Example: hour 3 gives y = 22 + 3 × 18 = 76, and hour 24 gives 454, which
                    // still lies inside the designer height of 460.
                    int y = TOP_OFFSET + hour * HOUR_HEIGHT;

                    // 時刻は３時間ごとに表示（文字が重ならないように）
                    if (hour % 3 == 0)
                    {
                        string text = hour.ToString() + ":00";
                        Size size = TextRenderer.MeasureText(text, font);
                        // When left ticks are shown, the label starts one pixel right of the long
                        // tick (x = 7) so the two do not overlap; otherwise it starts at the left
                        // edge.
                        int x = this._LeftScale ? SCALE_LONG + 1 : 0;
                        // Subtracting half the measured height centres the label on the tick line,
                        // so the 0:00 label reaches partly above y = 22.
                        TextRenderer.DrawText(e.Graphics, text, font, new Point(x, y - size.Height / 2), this.ForeColor);
                    }

                    if (this._LeftScale)
                    {
                        e.Graphics.DrawLine(Pens.Gray, 0, y, SCALE_LONG, y);
                    }
                    if (this._RightScale)
                    {
                        // Right ticks end at SCALE_AREA_WIDTH whatever the control width, so a
                        // long tick spans x 37 to 43 and a short one spans x 40 to 43.
                        e.Graphics.DrawLine(Pens.Gray, SCALE_AREA_WIDTH - SCALE_LONG, y, SCALE_AREA_WIDTH, y);
                    }

                    // 30分の目盛
                    if (hour < 24)
                    {
                        // The half-hour mark sits 9 pixels below the hour line (18 / 2); the hour
                        // < 24 test keeps one from being drawn below 24:00.
                        int half = y + HOUR_HEIGHT / 2;
                        if (this._LeftScale)
                        {
                            e.Graphics.DrawLine(Pens.Gray, 0, half, SCALE_SHORT, half);
                        }
                        if (this._RightScale)
                        {
                            e.Graphics.DrawLine(Pens.Gray, SCALE_AREA_WIDTH - SCALE_SHORT, half, SCALE_AREA_WIDTH, half);
                        }
                    }
                }
            }
        }
    }
}
