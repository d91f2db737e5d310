/*
 * Bridges the flat T_LINEGROUP record and the line and group tables. Reading joins each line to
 * its group and that group's message channel, then maps the result columns onto properties by name
 * through reflection. Writing can first rebuild the group table from the rows, then upserts the
 * integer line columns in one transaction. Both paths open their own CSqLite connection and copy
 * its ErrorMessage into _ErrorMessage before closing it.
 */
using AT_1000.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace AT_1000.Database
{
    /// <summary>
    /// 回線表（t_Line）とグループ表（t_Group）のデータを扱う機能を提供します。
    /// </summary>
    class CDbTable_LineGroup : DbAccessBase
    {
        /// <summary>
        /// 回線表の列（T_LINEGROUPのうちグループ表・メッセージ表の項目を除く）
        /// </summary>
        private static readonly PropertyInfo[] LINE_COLUMNS = typeof(T_LINEGROUP).GetProperties()
            .Where(x => x.PropertyType == typeof(int) && x.Name != CSqLiteDefine.COL_MESSAGE_CHANNEL_ID).ToArray();

        /// <summary>
        /// 照会SQL（回線にグループ名・メッセージチャネルとその名称を付ける）
        /// </summary>
        private const string SQL_SELECT_LINEGROUP = @"SELECT l.*, g.""GroupName"", g.""MessageChannelId"", m.""MessageChannelName"" FROM ""t_Line"" l " +
                                                    @"LEFT JOIN ""t_Group"" g ON g.""GroupId"" = l.""GroupId"" " +
                                                    @"LEFT JOIN ""t_Message"" m ON m.""MessageChannelId"" = g.""MessageChannelId"" ORDER BY l.""LineId""";

        /// <summary>
        /// 回線・グループ表の照会
        /// </summary>
        public bool ReadLineGroupTbl(ref List<T_LINEGROUP> LineGrpTbl, bool TempConnect = false)
        {
            CSqLite Db = new CSqLite();
            if (!Db.Open(TempConnect))
            {
                _ErrorMessage = Db.ErrorMessage;
                return false;
            }
            DataTable dt = new DataTable();
            // The fill result and error text are taken before Close; on failure, the caller's list
            // is left as it was, because it is only replaced below.
            bool ret = Db.ExecFill(SQL_SELECT_LINEGROUP, ref dt);
            _ErrorMessage = Db.ErrorMessage;
            Db.Close(true);
            if (!ret)
            {
                return false;
            }

            LineGrpTbl = new List<T_LINEGROUP>();
            foreach (DataRow row in dt.Rows)
            {
                T_LINEGROUP rec = new T_LINEGROUP();
                foreach (PropertyInfo p in typeof(T_LINEGROUP).GetProperties())
                {
                    // The LEFT JOINs keep lines whose group or message row is missing, and their
                    // joined fields come back null. Properties with no matching column or a null
                    // value keep their defaults, and Convert.ChangeType turns the SQLite integer
                    // values into the property's type.
                    if (dt.Columns.Contains(p.Name) && row[p.Name] != DBNull.Value)
                    {
                        p.SetValue(rec, Convert.ChangeType(row[p.Name], p.PropertyType));
                    }
                }
                LineGrpTbl.Add(rec);
            }
            return true;
        }

        /// <summary>
        /// グループ表の照会
        /// </summary>
        public bool ReadGroupTbl(ref List<T_GROUP> GrpTbl)
        {
            return ReadTbl(ref GrpTbl, false);
        }

        /// <summary>
        /// 回線表の書込み。AllDeleteのときは全行を置き換え、以外は回線番号ごとに置き換えます。
        /// WithGroupのときはグループ表も行の内容で置き換えます。
        /// </summary>
        public bool WriteLineGrpTbl(List<T_LINEGROUP> LineGrpTbl, bool AllDelete, bool WithGroup)
        {
            if (WithGroup && !WriteTbl(LineGrpTbl.GroupBy(x => x.GroupId).Select(x => new T_GROUP
            {
                GroupId = x.Key,
                GroupName = x.First().GroupName,
                MessageChannelId = x.First().MessageChannelId
            }).ToList(), false))
            {
                return false;
            }

            CSqLite Db = new CSqLite();
            if (!Db.Open())
            {
                _ErrorMessage = Db.ErrorMessage;
                return false;
            }
            // Without AllDelete, existing line rows stay, and each record goes through INSERT OR
            // REPLACE, which in SQLite overwrites any row it collides with on a unique key.
            bool ret = Db.StartTransaction() && (!AllDelete || Db.ExecNonQuery(string.Format(@"DELETE FROM ""{0}""", CSqLiteDefine.TAB_LINE)));
            // LINE_COLUMNS sets both the quoted column list and the parameter names :p01, :p02 and
            // so on, in the same order; for LineId and UseFlag alone the text would read
            // ("LineId", "UseFlag") VALUES (:p01, :p02).
            string sql = string.Format(@"INSERT OR REPLACE INTO ""{0}"" (""{1}"") VALUES ({2})", CSqLiteDefine.TAB_LINE,
                                       string.Join(@""", """, LINE_COLUMNS.Select(x => x.Name)),
                                       string.Join(", ", LINE_COLUMNS.Select((x, i) => string.Format(":p{0:D2}", i + 1))));
            foreach (T_LINEGROUP rec in LineGrpTbl)
            {
                // The loop stops at the first failed statement, leaving ret false for the rollback
                // below.
                if (!ret)
                {
                    break;
                }
                // Each value is passed as a 4-byte Int32. This holds because LINE_COLUMNS keeps
                // only int properties: GroupName and MessageChannelName drop out by type, and the
                // message channel id drops out by name.
                CSqLite.stParameter param = new CSqLite.stParameter
                {
                    Type = LINE_COLUMNS.Select(x => DbType.Int32).ToArray(),
                    Size = LINE_COLUMNS.Select(x => 4).ToArray(),
                    Direction = LINE_COLUMNS.Select(x => ParameterDirection.Input).ToArray(),
                    Value = LINE_COLUMNS.Select(x => x.GetValue(rec)).ToArray()
                };
                ret = Db.ExecNonQuery(sql, param);
            }
            _ErrorMessage = Db.ErrorMessage;
            // Commit happens only when the delete and every insert succeeded; otherwise the
            // rollback discards them all. With AllDelete and an empty list, all line rows are
            // deleted and the change is committed.
            if (ret)
            {
                Db.Commit();
            }
            else
            {
                Db.Rollback();
            }
            Db.Close(true);
            return ret;
        }
    }
}
