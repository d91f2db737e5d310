-- 同梱データベース at-1000.db の初期内容（ビルドで bin/at-1000.db を作成）

CREATE TABLE "t_Setting" ("Section" TEXT NOT NULL, "KeyName" TEXT NOT NULL, "KeyValue" TEXT, "DefaultValue" TEXT, PRIMARY KEY ("Section", "KeyName"));
CREATE TABLE "t_Line" ("LineId" INTEGER NOT NULL DEFAULT 0, "UseFlag" INTEGER NOT NULL DEFAULT 0, "GroupId" INTEGER NOT NULL DEFAULT 0, "BellCount" INTEGER NOT NULL DEFAULT 0, "TollSaver" INTEGER NOT NULL DEFAULT 0, "ParaTel" INTEGER NOT NULL DEFAULT 0, "ParaTelDeley" INTEGER NOT NULL DEFAULT 0, "BusyJudgCount" INTEGER NOT NULL DEFAULT 0, "BusyDetectMethod" INTEGER NOT NULL DEFAULT 0, "BellOnTime" INTEGER NOT NULL DEFAULT 0, "BellOffTime" INTEGER NOT NULL DEFAULT 0, "BellNoFixTime" INTEGER NOT NULL DEFAULT 0, "MessageDeley" INTEGER NOT NULL DEFAULT 0, "MessageDeleyTime" INTEGER NOT NULL DEFAULT 0, "NumberDisplay" INTEGER NOT NULL DEFAULT 0, "PrimaryResponse" INTEGER NOT NULL DEFAULT 0, "BusyToneCheck" INTEGER NOT NULL DEFAULT 0, "ReverseCheck" INTEGER NOT NULL DEFAULT 0, "SilentTime" INTEGER NOT NULL DEFAULT 0, "Cpc" INTEGER NOT NULL DEFAULT 0, "CpcDeley" INTEGER NOT NULL DEFAULT 0, "ConnectionType" INTEGER NOT NULL DEFAULT 0, "BusyOnDeley" INTEGER NOT NULL DEFAULT 0, "BusyOffDeley" INTEGER NOT NULL DEFAULT 0, "TalkEndDeley" INTEGER NOT NULL DEFAULT 0, "LineLevel" INTEGER NOT NULL DEFAULT 0, "BellLevelCheck" INTEGER NOT NULL DEFAULT 0, "DtCheck" INTEGER NOT NULL DEFAULT 0, "DtOnTime" INTEGER NOT NULL DEFAULT 0, "DtOffTime" INTEGER NOT NULL DEFAULT 0, PRIMARY KEY ("LineId"));
CREATE TABLE "t_Group" ("GroupId" INTEGER NOT NULL PRIMARY KEY, "GroupName" TEXT, "MessageChannelId" INTEGER NOT NULL DEFAULT 0);
CREATE TABLE "t_CallTransfer" ("CallId" INTEGER NOT NULL PRIMARY KEY, "CallType" INTEGER NOT NULL DEFAULT 0, "LineType" INTEGER NOT NULL DEFAULT 0, "Enable" INTEGER NOT NULL DEFAULT 0, "PassNumberEnable" INTEGER NOT NULL DEFAULT 0, "CallNumber" TEXT);
CREATE TABLE "t_Message" ("MessageId" INTEGER NOT NULL PRIMARY KEY, "MessageChannelId" INTEGER NOT NULL, "MessageChannelName" TEXT, "MessageChannelNamePBS" TEXT, "WaveFile" TEXT, "RecordLength" INTEGER NOT NULL DEFAULT 0, "ViewColor" INTEGER NOT NULL DEFAULT 0, "HoyaFlag" INTEGER NOT NULL DEFAULT 0, "UseFlag" INTEGER NOT NULL DEFAULT 0, "ExistFlag" INTEGER NOT NULL DEFAULT 0, "Format" INTEGER NOT NULL DEFAULT 0, "TelRecord" INTEGER NOT NULL DEFAULT 0);
CREATE TABLE "t_Daypattern" ("GroupId" INTEGER NOT NULL, "PatternId" INTEGER NOT NULL, "PatternName" TEXT, "PatternNamePBS" TEXT, "StepFlag" INTEGER NOT NULL DEFAULT 0, "UseFlag" INTEGER NOT NULL DEFAULT 0, PRIMARY KEY ("GroupId", "PatternId"));
CREATE TABLE "t_Daystep" ("GroupId" INTEGER NOT NULL, "PatternId" INTEGER NOT NULL, "StartHour" INTEGER NOT NULL, "StartMinute" INTEGER NOT NULL, "EndHour" INTEGER NOT NULL DEFAULT 0, "EndMinute" INTEGER NOT NULL DEFAULT 0, "MessageChannelId" INTEGER NOT NULL DEFAULT 0, PRIMARY KEY ("GroupId", "PatternId", "StartHour", "StartMinute"));
CREATE TABLE "T_Holiday" ("Category" INTEGER NOT NULL, "Month" INTEGER NOT NULL, "Day" INTEGER NOT NULL, "Name" TEXT, "NationalHolidayPattern" INTEGER NOT NULL DEFAULT 0, "MondayPattern" INTEGER NOT NULL DEFAULT 0, "SundayPattern" INTEGER NOT NULL DEFAULT 0, PRIMARY KEY ("Category", "Month", "Day"));
CREATE TABLE "t_Year" ("GroupId" INTEGER NOT NULL, "Year" INTEGER NOT NULL, "Month" INTEGER NOT NULL, "Day" INTEGER NOT NULL, "WeekNum" INTEGER NOT NULL DEFAULT 0, "Week" INTEGER NOT NULL DEFAULT 0, "ScheduleType" INTEGER NOT NULL, "Priority" INTEGER NOT NULL DEFAULT 0, "PatternId" INTEGER NOT NULL DEFAULT 0, "Comment" TEXT, PRIMARY KEY ("GroupId", "Year", "Month", "Day", "WeekNum", "Week", "ScheduleType"));
CREATE TABLE "t_Calendar" ("GroupId" INTEGER NOT NULL, "Year" INTEGER NOT NULL, "Month" INTEGER NOT NULL, "Day" INTEGER NOT NULL, "WeekNum" INTEGER NOT NULL DEFAULT 0, "Week" INTEGER NOT NULL DEFAULT 0, "ScheduleType" INTEGER NOT NULL DEFAULT 0, "Priority" INTEGER NOT NULL DEFAULT 0, "HolidayFlag" INTEGER NOT NULL DEFAULT 0, "PatternId" INTEGER NOT NULL DEFAULT 0, "Comment" TEXT, PRIMARY KEY ("GroupId", "Year", "Month", "Day"));

-- 設定（Base: 装置・動作設定, Hoya: 音声合成, PatternNameTemplate: パターン名の定型）
INSERT INTO "t_Setting" VALUES ('Base', 'MachineName', 'AT-1000', 'AT-1000');
INSERT INTO "t_Setting" VALUES ('Base', 'DataName', '', '');
INSERT INTO "t_Setting" VALUES ('Base', 'Mode', '0', '0');
INSERT INTO "t_Setting" VALUES ('Base', 'Group', '0', '0');
INSERT INTO "t_Setting" VALUES ('Base', 'HolidayInLieu', '1', '1');
INSERT INTO "t_Setting" VALUES ('Base', 'DatabaseVer', '1.0.1.0', '1.0.1.0');
INSERT INTO "t_Setting" VALUES ('Base', 'RecordMaxTime', '3', '3');
INSERT INTO "t_Setting" VALUES ('Base', 'MessageSave', '1', '1');
INSERT INTO "t_Setting" VALUES ('Base', 'AutoTimerReset', '0', '0');
INSERT INTO "t_Setting" VALUES ('Base', 'AutoCallTime', '3', '3');
INSERT INTO "t_Setting" VALUES ('Base', 'AutoCallInterval', '5', '5');
INSERT INTO "t_Setting" VALUES ('Base', 'PtellAutoCall', '1', '1');
INSERT INTO "t_Setting" VALUES ('Base', 'TimeStampUse', '0', '0');
INSERT INTO "t_Setting" VALUES ('Base', 'PassNumber', '', '');
INSERT INTO "t_Setting" VALUES ('Base', 'RemoteSet', '0', '0');
INSERT INTO "t_Setting" VALUES ('Base', 'RemoteResponseTime', '45', '45');
INSERT INTO "t_Setting" VALUES ('Base', 'RemoteReduce', '0', '0');
INSERT INTO "t_Setting" VALUES ('Base', 'RemoteDenied', '0', '0');
INSERT INTO "t_Setting" VALUES ('Base', 'MessageFullDelete', '0', '0');
INSERT INTO "t_Setting" VALUES ('Base', 'MessageFullResponse', '0', '0');
INSERT INTO "t_Setting" VALUES ('Base', 'MessageFullResponseTime', '45', '45');
INSERT INTO "t_Setting" VALUES ('Base', 'InvalidMessageDelete', '0', '0');
INSERT INTO "t_Setting" VALUES ('Base', 'StartupAutoSet', '0', '0');
INSERT INTO "t_Setting" VALUES ('Hoya', 'Volume', '100', '100');
INSERT INTO "t_Setting" VALUES ('Hoya', 'Speed', '100', '100');
INSERT INTO "t_Setting" VALUES ('Hoya', 'Pitch', '100', '100');
INSERT INTO "t_Setting" VALUES ('Hoya', 'PouseShort', '200', '200');
INSERT INTO "t_Setting" VALUES ('Hoya', 'PouseMiddle', '500', '500');
INSERT INTO "t_Setting" VALUES ('Hoya', 'PouseLong', '800', '800');

-- 回線（ProgramBase.DEFAULT_LINE_*）・グループ・通報先
INSERT INTO "t_Line" VALUES (1, 1, 1, 1, 0, 1, 1, 4, 1, 100, 700, 3000, 1, 1, 1, 0, 1, 1, 8, 1, 600, 0, 60, 60, 1, 0, 1, 1, 90, 300);
INSERT INTO "t_Group" VALUES (1, 'グループ1', 0);
INSERT INTO "t_CallTransfer" VALUES (1, 0, 0, 0, 0, '');
INSERT INTO "t_CallTransfer" VALUES (2, 0, 0, 0, 0, '');
INSERT INTO "t_CallTransfer" VALUES (3, 0, 0, 0, 0, '');

-- メッセージ（0: 停止, 1〜10）
INSERT INTO "t_Message" VALUES (0, 0, '停止', '', '', 0, 16777215, 0, 0, 0, 21, 0);
INSERT INTO "t_Message" VALUES (1, 1, 'メッセージ1', '', '001.dat', 0, 16777215, 0, 0, 0, 21, 0);
INSERT INTO "t_Message" VALUES (2, 2, 'メッセージ2', '', '002.dat', 0, 16777215, 0, 0, 0, 21, 0);
INSERT INTO "t_Message" VALUES (3, 3, 'メッセージ3', '', '003.dat', 0, 16777215, 0, 0, 0, 21, 0);
INSERT INTO "t_Message" VALUES (4, 4, 'メッセージ4', '', '004.dat', 0, 16777215, 0, 0, 0, 21, 0);
INSERT INTO "t_Message" VALUES (5, 5, 'メッセージ5', '', '005.dat', 0, 16777215, 0, 0, 0, 21, 0);
INSERT INTO "t_Message" VALUES (6, 6, 'メッセージ6', '', '006.dat', 0, 16777215, 0, 0, 0, 21, 0);
INSERT INTO "t_Message" VALUES (7, 7, 'メッセージ7', '', '007.dat', 0, 16777215, 0, 0, 0, 21, 0);
INSERT INTO "t_Message" VALUES (8, 8, 'メッセージ8', '', '008.dat', 0, 16777215, 0, 0, 0, 21, 0);
INSERT INTO "t_Message" VALUES (9, 9, 'メッセージ9', '', '009.dat', 0, 16777215, 0, 0, 0, 21, 0);
INSERT INTO "t_Message" VALUES (10, 10, 'メッセージ10', '', '010.dat', 0, 16777215, 0, 0, 0, 21, 0);

-- 日課パターン（グループ1、1〜20）
INSERT INTO "t_Daypattern" VALUES (1, 1, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 2, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 3, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 4, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 5, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 6, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 7, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 8, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 9, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 10, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 11, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 12, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 13, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 14, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 15, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 16, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 17, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 18, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 19, '', '', 0, 0);
INSERT INTO "t_Daypattern" VALUES (1, 20, '', '', 0, 0);

-- 年月日スケジュール（ProgramBase.DEFAULT_CALENDAR_*）
INSERT INTO "t_Calendar" VALUES (1, 2018, 1, 1, 1, 1, 0, 1, 0, 0, '');

-- 祝日（種別1: 標準。日付 41〜87 は第n曜日 (n+3)*10+曜日、0 は春分・秋分の日）
INSERT INTO "T_Holiday" VALUES (1, 1, 1, '元日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 1, 51, '成人の日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 2, 11, '建国記念の日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 2, 23, '天皇誕生日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 3, 0, '春分の日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 4, 29, '昭和の日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 5, 3, '憲法記念日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 5, 4, 'みどりの日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 5, 5, 'こどもの日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 7, 61, '海の日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 8, 11, '山の日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 9, 61, '敬老の日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 9, 0, '秋分の日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 10, 51, 'スポーツの日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 11, 3, '文化の日', 0, 0, 0);
INSERT INTO "T_Holiday" VALUES (1, 11, 23, '勤労感謝の日', 0, 0, 0);
