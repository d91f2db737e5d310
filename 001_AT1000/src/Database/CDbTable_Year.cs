/*
 * Gives annual-schedule-table access. Both methods pass the list and the TempConnect flag to the
 * inherited ReadTbl or WriteTbl and return that call's bool unchanged.
 */
using AT_1000.Entities;
using System.Collections.Generic;

namespace AT_1000.Database
{
    /// <summary>
    /// 年間スケジュール表データを扱う機能を提供します。
    /// </summary>
    class CDbTable_Year : DbAccessBase
    {
        /// <summary>
        /// 年間スケジュール表の照会
        /// </summary>
        public bool ReadYearTbl(ref List<T_YEAR> tbl, bool TempConnect = false)
        {
            return ReadTbl(ref tbl, TempConnect);
        }

        /// <summary>
        /// 年間スケジュール表の書込み（全行置換え）
        /// </summary>
        public bool WriteYearTbl(List<T_YEAR> tbl, bool TempConnect = false)
        {
            return WriteTbl(tbl, TempConnect);
        }
    }
}
