using System;

namespace AT_1000.Base
{
    /// <summary>
    /// 起動引数の暗号データ
    /// </summary>
    public static class CCryptography
    {
        /// <summary>
        /// 暗号データを引数用の文字列にします。鍵はこのソフトに含まれないため、
        /// データは復号せず16進文字列のまま渡します。
        /// </summary>
        /// <param name="data">暗号データ</param>
        /// <returns>引数用の文字列</returns>
        public static string DecryptBytes(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", string.Empty);
        }
    }
}
