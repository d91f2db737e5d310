/*
 * Gives user controls the same exception wrapper as the logic classes. Failures are logged under
 * the control's runtime type name instead of propagating to the caller.
 */
using System;
using System.Windows.Forms;

namespace AT_1000.Base
{
    /// <summary>
    /// ユーザーコントロールの基底クラス
    /// </summary>
    public class ctlBase : UserControl
    {
        /// <summary>
        /// 処理を実行し、例外はエラーログに出力します。
        /// </summary>
        public void MethodTryCatch(Action action)
        {
            clsBase.MethodTryCatch(this.GetType().Name, action);
        }

        /// <summary>
        /// イベント処理を実行し、例外はエラーログに出力します。
        /// </summary>
        public void EventTryCatch(Action action)
        {
            MethodTryCatch(action);
        }
    }
}
