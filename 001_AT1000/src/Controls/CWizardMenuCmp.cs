/*
 * Paints one equal-width numbered box per wizard step, filling the box whose number equals
 * WizardPosition in steel blue and all other boxes in light gray. Both property setters
 * invalidate, so the control repaints after every change.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AT_1000.Controls
{
    /// <summary>
    /// ウィザードの手順表示（全体数の枠を並べ、現在地の枠を強調します）
    /// </summary>
    public class CWizardMenuCmp : UserControl
    {
        private int _WizardNum = 1;
        private int _WizardPosition = 1;

        public CWizardMenuCmp()
        {
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// ウィザード全体数
        /// </summary>
        [Browsable(true), Description("ウィザード全体数")]
        public int WizardNum
        {
            get { return _WizardNum; }
            set { _WizardNum = value; Invalidate(); }
        }

        /// <summary>
        /// ウィザードの現在地（1始まり）
        /// </summary>
        [Browsable(true), Description("ウィザードの現在地")]
        public int WizardPosition
        {
            get { return _WizardPosition; }
            set { _WizardPosition = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A count of zero or less draws nothing, which also keeps the width division below
            // from dividing by zero.
            if (_WizardNum <= 0)
            {
                return;
            }
            // This is integer division: a width of 300 with 4 steps gives w = 75, and any
            // remainder pixels stay blank at the right.
            int w = this.Width / _WizardNum;
            for (int i = 1; i <= _WizardNum; i++)
            {
                // Each box is inset 2 pixels at the sides and 4 at the top and bottom; the second
                // of four boxes in a 300-wide control gets x = 77 and width = 71.
                Rectangle rect = new Rectangle((i - 1) * w + 2, 4, w - 4, this.Height - 8);
                // A position outside 1..WizardNum highlights no box.
                bool current = (i == _WizardPosition);
                using (Brush back = new SolidBrush(current ? Color.SteelBlue : Color.Gainsboro))
                {
                    e.Graphics.FillRectangle(back, rect);
                }
                TextRenderer.DrawText(e.Graphics, i.ToString(), this.Font, rect, current ? Color.White : Color.DimGray,
                                      TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
