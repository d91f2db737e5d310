/*
 * Gives holiday-table access. Both methods hand the list and the TempConnect flag to the inherited
 * ReadTbl or WriteTbl and return that call's bool unchanged.
 */
using AT_1000.Entities;
using System.Collections.Generic;

namespace AT_1000.Database
{
    /// <summary>
    /// 祝日表データを扱う機能を提供します。
    /// </summary>
    class CDbTable_Holiday : DbAccessBase
    {
        /// <summary>
        /// 祝日表の照会
        /// </summary>
        public bool ReadHolidayTbl(ref List<T_HOLIDAY> tbl, bool TempConnect = false)
        {
            return ReadTbl(ref tbl, TempConnect);
        }

        /// <summary>
        /// 祝日表の書込み（全行置換え）
        /// </summary>
        public bool WritHolidayTbl(List<T_HOLIDAY> tbl, bool TempConnect = false)
        {
            return WriteTbl(tbl, TempConnect);
        }
    }
}
