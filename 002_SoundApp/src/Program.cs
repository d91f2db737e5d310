/*
 * Entry point that reads up to two command-line flags into static fields, makes sure the sound
 * folder exists, and then runs the message edit form until it closes. With no arguments it prints
 * a notice and returns before any folder or form is created.
 */
using System;
using System.Windows.Forms;
using System.IO;
using AT_1000.SoundLogic;

namespace SoundApp
{
    static class Program
    {
        public static bool _NewSet = true;

        /// <summary>
        /// Keeps its default of true when exactly one argument is passed, because only the second
        /// argument changes it.
        /// </summary>
        public static bool _UseSchedule = true;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static   void Main(string[] args)
        {
            int cmdIndex = 0;        // コマンドライン引数 Indexカウンタ

            // コマンドラインパラメータ取得
            if (args.Length == 0)
            {
                //引数がないとき
                System.Console.WriteLine("コマンドライン引数はありません。");
                return;
            }
            // 呼び出し用アプリケーションプログラムよりのパラメータ受信
            foreach (var item in args)
            {
                // The argument's position decides its meaning: index 0 sets _NewSet and index 1
                // sets _UseSchedule. A third or later argument is counted but matches no case, so
                // it is ignored.
                switch (cmdIndex)
                {
                    // Only the exact string "1" gives true, so "0", "true" and an empty string all
                    // give false.
                    case 0:
                        // NewSetMode
                        // NewSetモード(１)  設定情報から始めるモード
                        // ワンボタンモード  (0) 現在の録音/再生状態を継続するモード
                        if (item == "1")
                        {
                            _NewSet = true;
                        }
                        else
                        {
                            _NewSet = false;
                        }
                        break;

                    case 1:
                        // スケジュールにより起動
                        // 手動起動(0)
                        // スケジュールにより起動(1)
                        if (item == "1")
                        {
                            _UseSchedule = true;
                        }
                        else
                        {
                            _UseSchedule = false;
                        }
                        break;
                }
                // カウンタ更新
                cmdIndex++;
            }

            // 保存フォルダなければ作成
            if (!Directory.Exists(CDefines.SoundDirectory)) {
                // CreateDirectory also creates any missing parent folders, so a deep path needs no
                // extra steps.
                Directory.CreateDirectory(CDefines.SoundDirectory);
            }

            // フォームがメインであり、プログラム終了がフォームを閉じるときであることを指定します。
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run((new frmMessageEdit()));  //frmMessageEdit
        }
    }
}
