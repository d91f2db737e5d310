/*
 * Gives calendar-table access. Both methods pass the list and the TempConnect flag straight to the
 * inherited ReadTbl or WriteTbl and return that call's bool unchanged.
 */
using AT_1000.Entities;
using System.Collections.Generic;

namespace AT_1000.Database
{
    /// <summary>
    /// カレンダー表データを扱う機能を提供します。
    /// </summary>
    class CDbTable_Calendar : DbAccessBase
    {
        /// <summary>
        /// カレンダー表の照会
        /// </summary>
        public bool ReadCalendarTbl(ref List<T_CALENDAR> tbl, bool TempConnect = false)
        {
            return ReadTbl(ref tbl, TempConnect);
        }

        /// <summary>
        /// カレンダー表の書込み（全行置換え）
        /// </summary>
        public bool WriteCalendarTbl(List<T_CALENDAR> tbl, bool TempConnect = false)
        {
            return WriteTbl(tbl, TempConnect);
        }
    }
}
