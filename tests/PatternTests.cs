using System.Collections.Generic;
using System.Linq;
using AT_1000;
using AT_1000.Control;
using AT_1000.Database;
using AT_1000.DisplayInterface;
using AT_1000.Entities;
using AT_1000.Share;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 日課パターン（時刻表のステップ時刻修正・選択と、パターン・ステップの登録）
    /// </summary>
    [Collection("db")]
    public class PatternTests
    {
        /// <summary>開始時刻（0:00からの分）だけのステップリスト</summary>
        private static List<DgvStepList> Steps(params int[] startRows)
        {
            // Row index equals minutes from 0:00, e.g. 540 = 9:00 and 720 = 12:00.
            return startRows.Select(x => new DgvStepList { StartRowIndex = x, MessageChannel = 1 }).ToList();
        }

        [Fact]
        public void AdjustStepTime_MovesBoundaryWithinNeighbours_AndSelectionFollowsStep()
        {
            // 0:00～, 9:00～, 12:00～ の３ステップ
            List<DgvStepList> steps = Steps(0, 540, 720);
            // One pattern row per minute of the day, with RowIndex equal to its position.
            var patternList = new CPatternList
            {
                ListPattern = Enumerable.Range(0, Const.PATTERNLIST_ROW_CNT).Select(x => new DgvPatternList { RowIndex = x }).ToList(),
                ListStep = steps,
            };
            patternList.DispPatternList();

            // ステップ一覧から2番目のステップの終了を13:00まで延ばすと、3番目の開始が13:00になり選択も追随
            patternList.AdjustStepTime(1, AdjustMode.End, 719, 779, AdjustTrigger.StepList);
            // End row 779 is 12:59 (12*60+59), so step 1 now ends at 13:00 and step 2 starts at
            // row 780.
            Assert.Equal(780, steps[2].StartRowIndex);
            Assert.Equal("13:00", steps[1].EndTime);
            // The selection spans step 1 from its start (540 = 9:00) to its new last row.
            Assert.Equal(540, patternList.GetSelectStartRowIndex());
            Assert.Equal(779, patternList.GetSelectEndRowIndex());
            // Rows taken from step 2 now belong to step 1.
            Assert.Equal(1, patternList.ListPattern[779].StepIndex);

            // 前のステップを越える開始は前のステップが１分残る所まで、最初のステップの開始は0:00のまま
            patternList.AdjustStepTime(1, AdjustMode.Start, 540, 0, AdjustTrigger.PatternList);
            // Asking for start 0 is clamped to 1, so step 0 keeps the single minute 0:00.
            Assert.Equal(1, steps[1].StartRowIndex);
            patternList.AdjustStepTime(0, AdjustMode.Start, 0, 30, AdjustTrigger.PatternList);
            // The first step's start stays at 0 whatever start is requested.
            Assert.Equal(0, steps[0].StartRowIndex);
        }

        [Fact]
        public void RegistPattern_SavesNameStepsAndFlags()
        {
            using (new TestDb())
            {
                var steps = new List<T_DAYSTEP>
                {
                    new T_DAYSTEP { StartHour = 0, StartMinute = 0, MessageChannel = 0 },
                    new T_DAYSTEP { StartHour = 9, StartMinute = 30, MessageChannel = 2 },
                };
                var logic = new CPatternListLogic();
                logic.RegistPattern(1, 3, "平日", steps);

                Assert.Equal("平日", logic.GetPattern(1).Single(x => x.PatternId == 3).PatternName);
                Assert.True(logic.IsSetStep(1, 3));
                List<T_DAYSTEP> saved = logic.GetDayStepInfo(1).Where(x => x.PatternId == 3).ToList();
                // Minutes are padded to two digits, so 9:30 and 0:00 compare as text along with
                // the channel.
                Assert.Equal(new[] { "0:00/0", "9:30/2" }, saved.Select(x => x.StartHour + ":" + x.StartMinute.ToString("00") + "/" + x.MessageChannel).ToArray());

                var messages = new List<T_MESSAGE>();
                Assert.True(new CDbTable_Message().ReadMessageTbl(ref messages, false));
                // ステップで使うメッセージ2は使用中、使わないメッセージ1は未使用
                Assert.Equal(1, messages.Single(x => x.MessageId == 2).UseFlag);
                // The steps use channels 0 and 2, so message 2 is marked used and message 1 stays
                // unused.
                Assert.Equal(0, messages.Single(x => x.MessageId == 1).UseFlag);
            }
        }
    }
}
