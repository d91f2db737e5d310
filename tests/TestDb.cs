/*
 * Gives each test its own temporary folder holding copies of the bundled database, and points
 * ProgramBase's two database paths at those copies so tests never write the bundled file. Dispose
 * runs pending finalizers before it deletes the folder.
 */
using System;
using System.IO;
using AT_1000.Base;

namespace Tests
{
    /// <summary>
    /// 同梱データベースの一時コピーを作業データベース（Reg・Temp）として使うテスト用の場
    /// </summary>
    public sealed class TestDb : IDisposable
    {
        /// <summary>
        /// The N format gives 32 hex digits without hyphens, so each instance gets a folder of its
        /// own.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "at1000test_" + Guid.NewGuid().ToString("N"));

        /// <param name="temp">一時データベースも作る（初回起動の後のようにないときは false）</param>
        public TestDb(bool temp = true)
        {
            Directory.CreateDirectory(Dir);
            string bundled = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "at-1000.db");
            ProgramBase._DataBaseFilePath = Path.Combine(Dir, "at-1000.db");
            ProgramBase._DataBaseTempFilePath = Path.Combine(Dir, "temp.db");
            File.Copy(bundled, ProgramBase._DataBaseFilePath);
            if (temp) File.Copy(bundled, ProgramBase._DataBaseTempFilePath);
        }

        public void Dispose()
        {
            // 未破棄の SQLite の文はファイナライザで閉じられる。ファイルを消す前、次のテストが DB を使う前に済ませる
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
