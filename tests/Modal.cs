using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// テストから画面操作するとき、開いたモーダル画面（メッセージボックス等）に順に答える
    /// </summary>
    public static class Modal
    {
        /// <summary>
        /// action の実行中に開いたモーダル画面を、開いた順に answers で閉じる。
        /// 答えの関数は開いた画面を受け取り、閉じる DialogResult を返す（その前に画面を操作してよい）。
        /// </summary>
        /// <returns>閉じた画面の文言（フォームの Text と中のラベル等の文字）</returns>
        public static List<string> Answer(Action action, params Func<Form, DialogResult>[] answers)
        {
            var seen = new List<string>();
            var queue = new Queue<Func<Form, DialogResult>>(answers);
            // Forms already open before the action are never answered. Each answered form is also
            // added here, so a dialog that is still closing is not answered a second time on the
            // next tick.
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Exception error = null;
            // A Windows Forms timer ticks on the UI thread through the message loop that a modal
            // dialog runs, so the answers still arrive while ShowDialog blocks the action.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // LastOrDefault takes the most recently opened matching form, so nested dialogs
                // are answered innermost first.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !before.Contains(x));
                if (f == null)
                {
                    return;
                }
                before.Add(f);
                // Mono のメッセージボックスは本文を自分で描くため、本文は非公開フィールドから読む
                var body = f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f));
                seen.Add(f.Text + ":" + string.Join(" ", AllText(f).Concat(body.Where(x => x != null))));
                // 想定外の画面や答えの失敗は画面を閉じてテストの失敗にする（開いたまま止まらないように）
                try
                {
                    if (queue.Count == 0)
                    {
                        throw new InvalidOperationException("想定外の画面: " + seen.Last());
                    }
                    f.DialogResult = queue.Dequeue()(f);
                }
                catch (Exception ex)
                {
                    // Only the first failure is kept. Later dialogs are still closed with Cancel
                    // so the action can return.
                    error = error ?? ex;
                    f.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stop before Dispose so no tick answers a dialog after the action has returned.
                timer.Stop();
                timer.Dispose();
            }
            if (error != null)
            {
                // The texts of all dialogs seen go into the message, so a failure shows which
                // screens appeared.
                throw new InvalidOperationException(string.Join(" / ", seen), error);
            }
            return seen;
        }

        /// <summary>固定の答え</summary>
        public static Func<Form, DialogResult> With(DialogResult result)
        {
            return f => result;
        }

        private static IEnumerable<string> AllText(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (!string.IsNullOrEmpty(child.Text)) yield return child.Text;
                foreach (string t in AllText(child)) yield return t;
            }
        }
    }
}
