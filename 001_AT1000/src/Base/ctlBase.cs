using System;
using System.Windows.Forms;
using AT_1000.Share;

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
            try
            {
                action();
            }
            catch (Exception ex)
            {
                if (Utility.IsOutputErrorLog())
                {
                    Utility.WriteTraceLog(this.GetType().Name, ex);
                }
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0, ex.Message);
            }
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
