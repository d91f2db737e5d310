/*
 * Reads and rewrites one group's day patterns (a name plus a flag for steps) and their day steps,
 * through table helpers that share one CSqLite accessor. Public reads run inside
 * DbReadMethodTryCatch and public writes inside DbWriteMethodTryCatch; each private helper is
 * wrapped again in MethodTryCatch and builds fresh table objects on the accessor's connection.
 * Every step-changing write runs in a fixed order: first the steps, then the pattern row, whose
 * step flag is recomputed from the steps just written, then the message use flags.
 */
using AT_1000.Database;
using AT_1000.Entities;
using System.Collections.Generic;

namespace AT_1000
{
    class CPatternListLogic : Base.clsBase
    {
        /// <summary>
        /// Every table helper in this class is built on this one accessor, so all reads and writes
        /// in a call go through the same connection.
        /// </summary>
        private CSqLite _DbAccessor;

        public CSqLite DbAccessor
        {
            get { return _DbAccessor; }
            set { _DbAccessor = value; }
        }

        public CPatternListLogic()
        {
            this.DbAccessor = new CSqLite();
        }
        
        public List<T_DAYSTEP> GetDayStepInfo(int groupId)
        {
            // Stays null unless the lambda gets as far as assigning it, so callers may receive
            // null instead of an empty list.
            List<T_DAYSTEP> list = null;

            this.DbReadMethodTryCatch(this.DbAccessor, () => {
                CDbTable_DayStep dba = new CDbTable_DayStep(this.DbAccessor.Conn);

                list = dba.GetDayStepInfo(groupId);
            });

            return list;
        }

        public List<T_DAYPATTERN> GetPattern(int groupId)
        {
            List<T_DAYPATTERN> list = null;

            this.DbReadMethodTryCatch(this.DbAccessor, () => {
                CDbTable_DayPattern dba = new CDbTable_DayPattern(this.DbAccessor.Conn);

                list = dba.GetPatternInfo(groupId);
            });

            return list;
        }

        public List<T_SETTING> GetFixedPatternName()
        {
            List<T_SETTING> list = null;

            this.DbReadMethodTryCatch(this.DbAccessor, () => {
                CDbTable_Setting setting = new CDbTable_Setting(this.DbAccessor);
                // The list is filled through the ref parameter from the system setting keyed
                // "PatternNameTemplate"; it stays null if that call does not assign it.
                setting.ReadSystemSetting(ref list, "PatternNameTemplate", "", false);
            });

            return list;
        }

        /// <summary>
        /// Renames only: steps, the step flag and message use flags are left as they are.
        /// </summary>
        public void RegistPattern(int groupId, int patternNo, string patternName)
        {
            this.DbWriteMethodTryCatch(this.DbAccessor, () => { 
                this.UpdateDayPattern(groupId, patternNo, patternName);
            });
        }

        /// <summary>
        /// パターン名とステップを登録します。ステップは全て置き換え、ステップ有無フラグと
        /// メッセージの使用フラグも付け直します。
        /// </summary>
        public void RegistPattern(int groupId, int patternNo, string patternName, List<T_DAYSTEP> stepList)
        {
            this.DbWriteMethodTryCatch(this.DbAccessor, () =>
            {
                this.UpdateDayPattern(groupId, patternNo, patternName);
                // Steps are written before the flag so that UpdateDayStep sets it from the new
                // steps, and messages are updated last from every group's steps.
                this.UpdateDayStep(groupId, patternNo, stepList);
                this.UpdateMassage();
            });
        }

        public void DeletePattern(int groupId, int patternNo)
        {
            this.DbWriteMethodTryCatch(this.DbAccessor, () =>
            {
                // Steps go first: DeleteDayStep leaves a single 0:00 step on channel 0, and
                // DeleteDayPattern then recomputes the step flag from that placeholder before
                // blanking the name.
                this.DeleteDayStep(groupId, patternNo);
                this.DeleteDayPattern(groupId, patternNo);
                this.UpdateMassage();
            });
        }

        public void CopyPattern(int groupId, int patternNoCopySource, int patternNoCopyDestination, string patternName)
        {
            this.DbWriteMethodTryCatch(this.DbAccessor, () =>
            {
                // The copy must come first because CopyDayPattern reads the destination's steps to
                // set its step flag; in the reverse order the flag would reflect the destination's
                // old steps.
                this.CopyDayStep(groupId, patternNoCopySource, patternNoCopyDestination);
                this.CopyDayPattern(groupId, patternNoCopyDestination, patternName);
                this.UpdateMassage();
            });
        }

        /// <summary>
        /// Writes only the name column for the given group and pattern number.
        /// </summary>
        private void UpdateDayPattern(int groupId, int patternNo, string patternName)
        {
            this.MethodTryCatch(() =>
            {
                CDbTable_DayPattern dba = new CDbTable_DayPattern(this.DbAccessor.Conn);
                dba.UpdatePatternName(groupId, patternNo, patternName);
            });
        }

        private void DeleteDayPattern(int groupId, int patternNo)
        {
            this.MethodTryCatch(() =>
            {
                CDbTable_DayPattern dbaP = new CDbTable_DayPattern(this.DbAccessor.Conn);
                CDbTable_DayStep dbaS = new CDbTable_DayStep(this.DbAccessor.Conn);

                // Read after DeleteDayStep, so this list holds only the placeholder step inserted
                // there.
                List<T_DAYSTEP> targetStepInfoList = dbaS.GetDayStepInfo(groupId, patternNo);

                // パターン列挙中に[U]→[N]となるパターンがあった場合は[N]設定が消えてしまうために

                // パターンで使用されているステップを一括で取得し設定しなおす
                dbaP.UpdateStepFlag(groupId, patternNo, targetStepInfoList);

                // An empty name is what a deleted pattern is left with; the row itself is kept.
                dbaP.UpdatePatternName(groupId, patternNo, "");
            });
        }

        /// <summary>
        /// patternNo is the copy destination here, and the steps read are the ones CopyDayStep has
        /// just copied in.
        /// </summary>
        private void CopyDayPattern(int groupId, int patternNo, string patternName)
        {
            this.MethodTryCatch(() =>
            {
                CDbTable_DayPattern dbaP = new CDbTable_DayPattern(this.DbAccessor.Conn);
                CDbTable_DayStep dbaS = new CDbTable_DayStep(this.DbAccessor.Conn);

                List<T_DAYSTEP> targetStepInfoList = dbaS.GetDayStepInfo(groupId, patternNo);

                dbaP.UpdateStepFlag(groupId, patternNo, targetStepInfoList);
                dbaP.UpdatePatternName(groupId, patternNo, patternName);
            });
        }

        private void DeleteDayStep(int groupId, int patternNo)
        {
            this.MethodTryCatch(() =>
            {
                CDbTable_DayStep dba = new CDbTable_DayStep(this.DbAccessor.Conn);

                // Every step of the pattern is removed before the placeholder is added, so exactly
                // one step remains.
                dba.RemoveStep(groupId, patternNo);

                // 制御権移行まで（点灯禁止）に有効にならないよう0を設定
                dba.InsertStep(groupId, patternNo, 0, 0, 0);
            });
        }

        private void UpdateDayStep(int groupId, int patternNo, List<T_DAYSTEP> stepList)
        {
            this.MethodTryCatch(() =>
            {
                CDbTable_DayPattern dbaP = new CDbTable_DayPattern(this.DbAccessor.Conn);
                CDbTable_DayStep dbaS = new CDbTable_DayStep(this.DbAccessor.Conn);

                // This is a full replacement, not a merge: old steps are removed and stepList is
                // inserted in its own order. An empty list leaves the pattern with no steps, and
                // stepList must not be null or the foreach throws.
                dbaS.RemoveStep(groupId, patternNo);
                foreach (T_DAYSTEP step in stepList)
                {
                    dbaS.InsertStep(groupId, patternNo, step.StartHour, step.StartMinute, step.MessageChannel);
                }

                // The flag comes from the rows re-read from the table, not from stepList, so it
                // matches what was actually stored.
                dbaP.UpdateStepFlag(groupId, patternNo, dbaS.GetDayStepInfo(groupId, patternNo));
            });
        }

        private void CopyDayStep(int groupId, int patternNoCopySource, int patternNoCopyDestination)
        {
            this.MethodTryCatch(() =>
            {
                CDbTable_DayStep dba = new CDbTable_DayStep(this.DbAccessor.Conn);

                // Clearing the destination first means it ends up holding only the source's steps
                // rather than both sets.
                dba.RemoveStep(groupId, patternNoCopyDestination);
                dba.CopyStep(groupId, patternNoCopySource, patternNoCopyDestination);
            });
        }

        private void UpdateMassage()
        {
            this.MethodTryCatch(() =>
            {
                CDbTable_DayStep dbaS = new CDbTable_DayStep(this.DbAccessor.Conn);
                CDbTable_Message dbaM = new CDbTable_Message(this.DbAccessor);

                // The parameterless overload is used here, so the update is not limited to the
                // group and pattern just changed.
                List<T_DAYSTEP> targetStepInfoList = dbaS.GetDayStepInfo();

                dbaM.UpdateUseFlag(targetStepInfoList);
            });
        }

        /// <summary>
        /// Returns false both when no pattern row exists and when UseFlag holds any value other
        /// than 1.
        /// </summary>
        public bool IsUsePattern(int groupId, int patternNo)
        {
            bool used = false;

            this.DbReadMethodTryCatch(this.DbAccessor, () =>
            {
                T_DAYPATTERN pattern = null;

                CDbTable_DayPattern dba = new CDbTable_DayPattern(this.DbAccessor.Conn);

                pattern = dba.GetPatternInfo(groupId, patternNo);
                if (pattern != null)
                {
                    used = pattern.UseFlag == 1;
                }
            });
            
            return used;
        }

        /// <summary>
        /// Same lookup as IsUsePattern, but tests StepFlag, which the write methods recompute
        /// whenever the steps change.
        /// </summary>
        public bool IsSetStep(int groupId, int patternNo)
        {
            bool used = false;
            this.DbReadMethodTryCatch(this.DbAccessor, () =>
            {
                T_DAYPATTERN dayPattern =  null;
                
                CDbTable_DayPattern dba = new CDbTable_DayPattern(this.DbAccessor.Conn);

                dayPattern = dba.GetPatternInfo(groupId, patternNo);
                if (dayPattern != null)
                {
                    used = dayPattern.StepFlag == 1;
                }
            });

            return used;
        }
    }
}
