/*
 * Records, monitors and plays back sound for the channel selected in the channel grids, then
 * stores each recording as that channel's wave file. One CSoundPlay and one CSoundRecord, created
 * in the constructor, hold the device state. The timer timSound polls their flags on each tick to
 * refresh the time labels, level meter and slider, and to finish a recording that ended on its own
 * by time limit or error. Saving writes under CDefines.SoundDirectory, then updates the channel
 * list row through ChLogic and redraws the list. The four SetControl* methods switch button
 * enablement, images and captions between idle, recording, playing and monitoring.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using SoundApp.Data;
using SoundApp.Control;
using SoundApp.SoundLogic;
using AT_1000;
using AT_1000.SoundLogic;


namespace SoundApp
{
    /// <summary>録音画面クラス</summary>
	public partial class frmRecord : frmSoundBase
	{
		//===============================================================
		// フィールド定義

		/// <summary>再生クラス</summary>
		private CSoundPlay Player;

		/// <summary>録音クラス</summary>
		private CSoundRecord    Recorder;


		//===============================================================
		// コンストラクタ・デストラクタ


		/// <summary>コンストラクタ</summary>
		public frmRecord()
		{
			// InitializeComponent has to run first, because every following line touches controls
			// that it creates.
			InitializeComponent();

			SoundMenu.SelectedButton = CSoundMenu.SoundFunc.Func_Record;

			//音声データフォーマット設定
			Format = (CWaveHeader.FormatFlag)21;

			//録音クラス生成
			Player   = new CSoundPlay();
			// Recorder takes the Format assigned just above, so that assignment must stay before
			// this line. The same Format is written into the channel list row whenever a recording
			// is saved.
			Recorder = new CSoundRecord(Format, CWaveHeader.ChannelNum.MONORAL);

			//画面初期化
			labPlayTime.Text  = "  00:00";
			labTotalTime.Text = "  00:00";

			// Overrides the designer's value of 75 so the level meter starts empty.
			slcLeve.Value = 0;

			//イベント追加
			dgvChannel.CellValueChanged += new DataGridViewCellEventHandler(dgvChannel_CellValueChanged);
			// All three grids, the single list and both tabs, share one handler, so whichever grid
			// is visible drives the same label and radio refresh.
			dgvChannelTab1.CellValueChanged += new DataGridViewCellEventHandler(dgvChannel_CellValueChanged);
			dgvChannelTab2.CellValueChanged += new DataGridViewCellEventHandler(dgvChannel_CellValueChanged);

			// Unlike CellValueChanged, the selection handler also calls SetChannelInfo, which
			// loads the newly selected channel's wave file into the player.
			dgvChannel.SelectionChanged += new EventHandler(dgvChannel_SelectionChanged);
			dgvChannelTab1.SelectionChanged += new EventHandler(dgvChannel_SelectionChanged);
			dgvChannelTab2.SelectionChanged += new EventHandler(dgvChannel_SelectionChanged);

			//イベント追加
            tabChannelList.SelectedIndexChanged += new EventHandler(tabChannelList_SelectedIndexChanged);
		}

		//===============================================================
		// イベント

		/// <summary>フォームクローズイベント</summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void frmRecord_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			//再生中はクローズ処理
			if(Player.Playing==true)
			{
				// Stop and then Close release the player before the form goes away.
				Player.Stop();
				Player.Close();
			}

			//録音中は録音終了
			if(Recorder.Recording == true)
			{
				// Reuses the record button handler. Because Recording is true it takes the stop
				// branch, which saves only when RecordTime is above zero.
				btnRecord_Click(sender, e);
			}
		}



		/// <summary>チャンネルリストセル値変更イベント</summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void dgvChannel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			//状態列編集ならチャンネル情報表示
			if((e.ColumnIndex == 2) && (e.RowIndex >= 0))
			{
				// Only edits in column index 2 of data rows refresh the label and radios; RowIndex
				// >= 0 skips header cells. The player data is not reloaded here.
				ShowChannelLabel(labChannel);
				SetRecRadio(SelectedChannelId, rdbEnableRec, rdbDisableRec);
			}
		}
		/// <summary>チャンネルリスト選択イベント</summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void dgvChannel_SelectionChanged(object sender, EventArgs e)
		{
			//選択されたチャンネルの情報表示
			ShowChannelLabel(labChannel);
			// Radios are refreshed before SetChannelInfo, which then loads the file and resets the
			// slider for the new selection.
			SetRecRadio(SelectedChannelId, rdbEnableRec, rdbDisableRec);
			SetChannelInfo();
		}
		/// <summary>チャンネルリストタブ選択イベント</summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void tabChannelList_SelectedIndexChanged(object sender, EventArgs e)
		{
			//チャンネルリスト切り替え処理
			if (ChannelListTabVisible == true)
			{
				//先頭行を選択
				if(((TabControl)sender).SelectedIndex == 0)
				{
					// Tab index 0 selects the first row of dgvChannelTab1 and any other index the
					// first row of dgvChannelTab2, so the info shown below follows the tab switch.
					dgvChannelTab1.Rows[0].Selected = true;
				}
				else
				{
					dgvChannelTab2.Rows[0].Selected = true;
				}

				//選択チャンネルの情報表示
				ShowChannelLabel(labChannel);
				SetRecRadio(SelectedChannelId, rdbEnableRec, rdbDisableRec);
				SetChannelInfo();
			}
		}

		/// <summary>再生位置スライドバー 値変更イベント</summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void tbrTime_ValueChanged(object sender, EventArgs e)
		{
			//再生時、録音時、モニター時は処理しない
			if (Player.Playing == false && Recorder.Recording == false && Recorder.Monitoring == false)
			{
				//ミリ秒から時刻表示へ変換して表示
				labPlayTime.Text = CCommonLogic.GetSoundTimeStamp(tbrTime.Value, TimeStampSetting.Format_MMSS);

				//再生開始位置設定
				Player.StartTime = tbrTime.Value;
			}
		}

		/// <summary>録音ボタン押下イベント</summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void btnRecord_Click(object sender, EventArgs e)
		{
			//録音ボタン使用禁止
			btnRecord.Enabled = false;

			//録音停止中は録音開始する
			if (Recorder.Recording == false)
			{
				//チャンンネル使用チェック
				if (ShowDialogChannelOverwrite() == DialogResult.Yes)
				{
					//コントロール状態設定
					SetControlRecording();
					
					//時間スライドバーを0位置に移動させる
					tbrTime.Value = 0;

					//録音開始処理
					if (Recorder.Record() == false)
					{
						//録音エラー時はエラーを表示する
						CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Record_SoundRecordError, Recorder.ErrorMessage, this.Text, 36);

						//録音停止、操作状態を初期状態に戻す
						Recorder.Stop(null, 0);
						// A failed start undoes SetControlRecording. SetChannelInfo then reloads
						// the player data and rewinds the slider.
						SetControlActive();
						SetChannelInfo();
					}
					else
					{
						//演奏中表示用のタイマーを開始
						timSound.Start();
					}
				}
			}
			else
			{
				//録音中は停止処理を行う
				//何も録音していない場合はファイルを保存しない
				if(Recorder.RecordTime > 0)
				{
					//録音停止処理
					if (Recorder.Stop(CDefines.SoundDirectory + ChLogic.GetWaveFile(SelectedChannelId), SelectedChannelId) == false)
					{
						//録音停止エラー時はエラーを表示する
						CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Record_RecordStopError, Recorder.ErrorMessage, this.Text, 36);
					}
					else
					{
						//チャンネルデータ更新
						int RecType = 0;
						// rdbEnableRec checked gives 有効, otherwise 無効. The timer is not stopped on
						// this path; its later tick, finding nothing active and no error flag,
						// restores the idle controls.
						if (rdbEnableRec.Checked == true)
						{
							RecType = (int)DsMain.TAT_CHANNEL_LIST.ANSWER_RECORD_TYPE.有効;
						}
						else
						{
							RecType = (int)DsMain.TAT_CHANNEL_LIST.ANSWER_RECORD_TYPE.無効;
						}

						//チャンネルリストデータ更新
						ChLogic.UpdateChannelList(SelectedChannelId
							, Recorder.RecordLength
							, (int)DsMain.TAT_CHANNEL_LIST.TEL_NUM_STATE.対象外
							, (int)DsMain.TAT_CHANNEL_LIST.CHANNEL_KIND.音声
							, (int)Format
							, RecType);

						//登録メッセージ確認
						UpdateMessageTbl();
						// ShowListView redraws the grid after UpdateMessageTbl, and Refresh
						// repaints at once, before SetChannelInfo reloads the newly saved file.
						ShowListView();
						this.Refresh();

						//チャンネル情報表示
						SetChannelInfo();
					}
				}
			}

			//録音ボタン使用許可
			btnRecord.Enabled = true;
		}
		/// <summary>再生ボタン押下イベント</summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void btnPlay_Click(object sender, EventArgs e)
		{
			//再生中は停止処理を行う
			if (Player.Playing == true)
			{
				// Only stops playback. The timer's last branch then closes the player, stops the
				// timer and resets the controls.
				Player.Stop();
			}
			else
			{
				//再生ボタン無効化
				btnPlay.Enabled = false;

				//再生中はコントロール状態変更
				SetControlPlaying();

				//データ再生開始
				if (Player.Play() == false)
				{
					//再生エラー時はメッセージ表示
					CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SoundPlayError, Player.ErrorMessage, this.Text, 36);
				}

				//総再生時間を表示
				labTotalTime.Text = CCommonLogic.GetSoundTimeStamp(Player.TotalTime, TimeStampSetting.Format_MMSS);
				
				//演奏中表示用のタイマーを開始
				timSound.Start();

				//再生ボタン有効化
				btnPlay.Enabled = true;
			}
		}

		/// <summary>モニターボタン押下イベント</summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void btnMonitor_Click(object sender, EventArgs e)
		{
			//モニタ中は停止処理を行う
			if (Recorder.Monitoring == true)
			{
				// Stops monitoring without saving, using a null path and id 0. The timer's last
				// branch then restores the idle controls.
				Recorder.Stop(null, 0);
			}
			else
			{
				//モニターボタン無効化
				btnMonitor.Enabled = false;

				//モニタ中はコントロール状態変更
				SetControlMonitoring();

				//モニター開始
				if (Recorder.Monitor() == false)
				{
					//モニターエラー時はメッセージ表示
					CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Record_RecordMonitorError, Recorder.ErrorMessage, this.Text, 36);

					//モニター停止、操作状態を初期状態に戻す
					Recorder.Stop(null, 0);
					// A failed monitor start returns the form to idle, as a failed record start
					// does.
					SetControlActive();
					SetChannelInfo();
				}
				else
				{
					//演奏中表示用のタイマーを開始
					timSound.Start();
				}

				//モニターボタン有効化
				btnMonitor.Enabled = true;
			}
		}

		/// <summary>音量設定ボタン押下イベント</summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void btnVolumeCtrl_Click(object sender, EventArgs e)
		{
			// Opens the Windows Sound control panel through control.exe with mmsys.cpl. The
			// trailing index argument selects a tab of that panel.
			System.Diagnostics.Process.Start("control.exe", "mmsys.cpl,,1");
		}


		/// <summary>演奏中表示用のタイマーイベント</summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void timSound_Tick(object sender, EventArgs e)
		{
			//メッセージ用の音声再生中の場合
			if (Player.Playing == true)
			{
				//総再生時間と再生時間を文字列変換
				string PlayTime  = CCommonLogic.GetSoundTimeStamp(Player.PlayTime, TimeStampSetting.Format_MMSS);
				// The two times are compared as MM:SS strings. Once they format alike, the coarser
				// form is shown instead of the millisecond form.
				string TotalTime = CCommonLogic.GetSoundTimeStamp(Player.TotalTime, TimeStampSetting.Format_MMSS);

				//再生が終了した場合
				if (PlayTime == TotalTime)
				{
					//再生終了時、最後の状態を少し表示させる
					labPlayTime.Text = PlayTime;
				}
				else
				{
					//再生中はミリ秒まで表示する
					labPlayTime.Text = CCommonLogic.GetSoundTimeStamp(Player.PlayTime, TimeStampSetting.Format_MMSSM);
				}

				//レベル設定
				slcLeve.Value = Player.Level;

				//位置設定
				tbrTime.Value = Player.PlayTime;
			}
			else
			{
				//録音中またはモニター中の場合
				if (Recorder.Recording == true || Recorder.Monitoring == true)
				{
					//再生時間の表示
					labTotalTime.Text = CCommonLogic.GetSoundTimeStamp(Recorder.RecordTime, TimeStampSetting.Format_MMSSM);

					//レベル設定
					slcLeve.Value = Recorder.Level;
				}
				else
				{
					//録音中に上限時間になった場合
					if (Recorder.StopLengthOver == true)
					{
						// Tick branches are checked in this order: playing, recording or
						// monitoring, time limit reached, monitor error, recording error, then
						// idle. The timer stops first because the modal dialog below pumps
						// messages, and further ticks would otherwise re-enter this branch.
						timSound.Stop();

						//録音ファイル保存
						if(Recorder.Stop(CDefines.SoundDirectory + ChLogic.GetWaveFile(SelectedChannelId), SelectedChannelId ) == true )
						{
							//チャンネルデータ更新
							int RecType = 0;
							if (rdbEnableRec.Checked == true)
							{
								RecType = (int)DsMain.TAT_CHANNEL_LIST.ANSWER_RECORD_TYPE.有効;
							}
							else
							{
								RecType = (int)DsMain.TAT_CHANNEL_LIST.ANSWER_RECORD_TYPE.無効;
							}

							//チャンネルリストデータ更新
							ChLogic.UpdateChannelList(SelectedChannelId
								, Recorder.RecordLength
								, (int)DsMain.TAT_CHANNEL_LIST.TEL_NUM_STATE.対象外
								, (int)DsMain.TAT_CHANNEL_LIST.CHANNEL_KIND.音声
								, (int)Format
								, RecType);

							//登録メッセージ確認
							UpdateMessageTbl();
							ShowListView();

							//チャンネル情報表示
							SetChannelInfo();
						}

						//メッセージ
						CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Record_MaxLengthError, this.Text, 0);

						// The meter is cleared because no later tick will feed it once the timer
						// is stopped.
						slcLeve.Value = 0;

						//コントロール状態戻す
						SetControlActive();
					}
					else
					{
						//録音中にモニタのエラーが発生した場合
						if (Recorder.MonitoringError == true)
						{
							// A monitor error stops without saving and shows the recorder's error
							// text.
							timSound.Stop();

							Recorder.Stop(null, 0);

							CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Record_RecordMonitorError, Recorder.ErrorMessage, this.Text, 36);

							slcLeve.Value = 0;

							//コントロール状態戻す
							SetControlActive();
						}
						else
						{
							//録音中にエラーが発生した場合
							if (Recorder.RecordingError == true)
							{
								// A recording error still tries to save what was captured to the
								// selected channel's wave file. Both outcomes end with an error
								// dialog.
								timSound.Stop();

								//録音停止処理
								if (Recorder.Stop(CDefines.SoundDirectory + ChLogic.GetWaveFile(SelectedChannelId), SelectedChannelId) == false)
								{
									// If saving fails, the channel list is left untouched and only
									// the idle state and player data are restored.
									slcLeve.Value = 0;

									//コントロール状態戻す
									SetControlActive();
									SetChannelInfo();

									//録音停止エラー時はエラーを表示する
									CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Record_RecordStopError, Recorder.ErrorMessage, this.Text, 36);
								}
								else
								{
									//チャンネルデータ更新
									int RecType = 0;
									// The same answer-record choice and channel-list update as the
									// manual stop path, so the partial recording is registered.
									if (rdbEnableRec.Checked == true)
									{
										RecType = (int)DsMain.TAT_CHANNEL_LIST.ANSWER_RECORD_TYPE.有効;
									}
									else
									{
										RecType = (int)DsMain.TAT_CHANNEL_LIST.ANSWER_RECORD_TYPE.無効;
									}

									//チャンネルリストデータ更新
									ChLogic.UpdateChannelList(SelectedChannelId
										, Recorder.RecordLength
										, (int)DsMain.TAT_CHANNEL_LIST.TEL_NUM_STATE.対象外
										, (int)DsMain.TAT_CHANNEL_LIST.CHANNEL_KIND.音声
										, (int)Format
										, RecType);

									//登録メッセージ確認
									UpdateMessageTbl();
									ShowListView();
									this.Refresh();

									//チャンネル情報表示
									SetChannelInfo();


									//録音エラー時はエラーを表示する
									CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Record_SoundRecordError, Recorder.ErrorMessage, this.Text, 36);

									slcLeve.Value = 0;

									//コントロール状態戻す
									SetControlActive();
								}
							}
							else
							{
								// This is the idle branch, reached after a manual stop, the end of
								// playback or the end of monitoring. Close releases the player
								// before SetChannelInfo loads the data again.
								Player.Stop();
								Player.Close();

								//演奏中表示用のタイマー停止
								timSound.Stop();

								// Setting 0 fires tbrTime_ValueChanged while nothing is active,
								// which also resets Player.StartTime to 0 and labPlayTime.
								tbrTime.Value = 0;

								slcLeve.Value = 0;

								//コントロール状態戻す
								SetControlActive();
								// Reloads the channel's file into the just-closed player and sets
								// the slider range.
								SetChannelInfo();
							}
						}
					}
				}
			}
		}



        //===============================================================
        // その他メソッド

		/// <summary>選択チャンネルの情報を表示させる</summary>
		private void SetChannelInfo()
		{
			//選択されたチャンネルの情報表示
			if (ChLogic.GetExistFlag(SelectedChannelId) == (int)DsMain.TAT_CHANNEL_LIST.EXIST_FLAG.有効)
			{
				//データセット
				if (Player.SetData(CDefines.SoundDirectory + ChLogic.GetWaveFile(SelectedChannelId)) == false)
				{
					//データセットエラー時はエラーを表示する
					CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SoundDataSetError, Player.ErrorMessage, this.Text, 23);
					// A load failure leaves the same disabled state as a channel without data:
					// slider range 0, total "00:00", and play disabled.
					tbrTime.Maximum = 0;
					labTotalTime.Text = "  00:00";
					btnPlay.Enabled = false;
					btnPlay.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_再生不可;
					tbrTime.Enabled = false;
				}
				else
				{
					labTotalTime.Text = CCommonLogic.GetSoundTimeStamp(Player.TotalTime, TimeStampSetting.Format_MMSS);
					// The slider range equals the track length in the player's time unit. For
					// example, a TotalTime of 12000 gives 0 to 12000, and that value becomes
					// Player.StartTime.
					tbrTime.Maximum = Player.TotalTime;
					btnPlay.Enabled = true;
					btnPlay.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_再生;
					tbrTime.Enabled = true;
				}
			}
			else
			{
				tbrTime.Maximum = 0;
				labTotalTime.Text = "  00:00";
				btnPlay.Enabled = false;
				btnPlay.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_再生不可;
				tbrTime.Enabled = false;
			}

			// Setting Value fires ValueChanged only when the value actually changes, so an
			// already-zero slider leaves StartTime as it was.
			tbrTime.Value = 0;
		}

		/// <summary>録音時のコントロール制御</summary>
		private void SetControlRecording()
		{
			// The record button is not disabled here; it becomes the stop button, and
			// btnRecord_Click re-enables it when it returns.
			SoundMenu.Enabled = false;
			
			dgvChannel.Enabled = false;
			dgvChannelTab1.Enabled = false;
			dgvChannelTab2.Enabled = false;
			tbrTime.Enabled = false;


			// The record button's image and caption switch to stop.
			btnRecord.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_停止;
			labRecordTitle.Text = "停止";

			btnPlay.Enabled = false;
			btnPlay.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_再生不可;
			labPlayTitle.Text = "再生";

			btnMonitor.Enabled = false;
			btnMonitor.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_モニタ不可;
			labMonitorTitle.Text = "モニター";

			btnVolumeCtrl.Enabled = false;

			tbrTime.Enabled = false;
		}

		/// <summary>再生時のコントロール制御</summary>
		private void SetControlPlaying()
		{
			// The play button keeps its enabled state so it acts as stop; btnPlay_Click re-enables
			// it after starting.
			SoundMenu.Enabled = false;
			
			dgvChannel.Enabled = false;
			dgvChannelTab1.Enabled = false;
			dgvChannelTab2.Enabled = false;
			tbrTime.Enabled = false;


			// Recording is blocked during playback, and so is monitoring below.
			btnRecord.Enabled = false;
			btnRecord.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_録音不可;
			labRecordTitle.Text = "録音";

			btnPlay.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_停止;
			labPlayTitle.Text = "停止";

			btnMonitor.Enabled = false;
			btnMonitor.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_モニタ不可;
			labMonitorTitle.Text = "モニター";

			btnVolumeCtrl.Enabled = false;

			tbrTime.Enabled = false;
		}

		/// <summary>操作可能時のコントロール制御</summary>
		private void SetControlActive()
		{
			// Play is enabled here unconditionally. Callers that follow with SetChannelInfo let it
			// disable play again for a channel without usable data.
			SoundMenu.Enabled = true;
			
			dgvChannel.Enabled = true;
			dgvChannelTab1.Enabled = true;
			dgvChannelTab2.Enabled = true;
			tbrTime.Enabled = true;


			btnRecord.Enabled = true;
			btnRecord.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_録音;
			labRecordTitle.Text = "録音";

			btnPlay.Enabled = true;
			btnPlay.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_再生;
			labPlayTitle.Text = "再生";

			btnMonitor.Enabled = true;
			btnMonitor.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_モニタ;
			labMonitorTitle.Text = "モニター";

			btnVolumeCtrl.Enabled = true;

			tbrTime.Enabled = true;
		}

		/// <summary>モニター時のコントロール制御</summary>
		private void SetControlMonitoring()
		{
			// Record stays enabled with its normal image, so recording can start straight from
			// monitoring. SetControlRecording then locks the monitor button.
			SoundMenu.Enabled = false;
			
			dgvChannel.Enabled = false;
			dgvChannelTab1.Enabled = false;
			dgvChannelTab2.Enabled = false;
			tbrTime.Enabled = false;


			btnRecord.Enabled = true;
			btnRecord.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_録音;
			labRecordTitle.Text = "録音";

			btnPlay.Enabled = false;
			btnPlay.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_再生不可;
			labPlayTitle.Text = "再生";

			// The monitor button becomes stop, and btnMonitor_Click re-enables it after starting.
			btnMonitor.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_停止;
			// This caption keeps a leading full-width space, unlike the other 停止 captions.
			labMonitorTitle.Text = "　停止";

			// The slider is not re-enabled here; it stays disabled from the line above.
			btnVolumeCtrl.Enabled = true;
		}

		#region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// components owns timSound, which was created with this.components, so disposing the
			// container also disposes the timer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容
		/// をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecord));
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnVolumeCtrl = new System.Windows.Forms.Button();
            this.timSound = new System.Windows.Forms.Timer(this.components);
            this.slcLeve = new SoundApp.Control.CSoundLevelCmp();
            this.btnMonitor = new System.Windows.Forms.Button();
            this.tbrTime = new System.Windows.Forms.TrackBar();
            this.labTotalTime = new System.Windows.Forms.Label();
            this.labPlayTime = new System.Windows.Forms.Label();
            this.labTotalTimeTitle = new System.Windows.Forms.Label();
            this.labPlayTimeTitle = new System.Windows.Forms.Label();
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.labMonitorTitle = new System.Windows.Forms.Label();
            this.labRecordTitle = new System.Windows.Forms.Label();
            this.labPlayTitle = new System.Windows.Forms.Label();
            this.labChannel = new System.Windows.Forms.Label();
            this.rdbDisableRec = new System.Windows.Forms.RadioButton();
            this.rdbEnableRec = new System.Windows.Forms.RadioButton();
            this.pnlSet = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.tbrTime)).BeginInit();
            this.grpTime.SuspendLayout();
            this.pnlSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // SoundMenu
            // 
            this.SoundMenu.TabIndex = 100;
            // 
            // tabChannelList
            // 
            this.tabChannelList.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.TabIndex = 11;
            // 
            // btnRecord
            // 
            this.btnRecord.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_録音;
            this.btnRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRecord.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnRecord.FlatAppearance.BorderSize = 0;
            this.btnRecord.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnRecord.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecord.Location = new System.Drawing.Point(405, 219);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(40, 40);
            this.btnRecord.TabIndex = 5;
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_再生;
            this.btnPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPlay.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnPlay.FlatAppearance.BorderSize = 0;
            this.btnPlay.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnPlay.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlay.Location = new System.Drawing.Point(405, 283);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(40, 40);
            this.btnPlay.TabIndex = 7;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnVolumeCtrl
            // 
            this.btnVolumeCtrl.Location = new System.Drawing.Point(626, 355);
            this.btnVolumeCtrl.Name = "btnVolumeCtrl";
            this.btnVolumeCtrl.Size = new System.Drawing.Size(114, 20);
            this.btnVolumeCtrl.TabIndex = 10;
            this.btnVolumeCtrl.Text = "録音デバイス設定";
            this.btnVolumeCtrl.UseVisualStyleBackColor = true;
            this.btnVolumeCtrl.Click += new System.EventHandler(this.btnVolumeCtrl_Click);
            // 
            // timSound
            // 
            this.timSound.Tick += new System.EventHandler(this.timSound_Tick);
            // 
            // slcLeve
            // 
            this.slcLeve.Level = 0;
            this.slcLeve.Location = new System.Drawing.Point(6, 21);
            this.slcLeve.Name = "slcLeve";
            this.slcLeve.Size = new System.Drawing.Size(240, 60);
            this.slcLeve.TabIndex = 0;
            this.slcLeve.Value = 75;
            // 
            // btnMonitor
            // 
            this.btnMonitor.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_モニタ;
            this.btnMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMonitor.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnMonitor.FlatAppearance.BorderSize = 0;
            this.btnMonitor.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnMonitor.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonitor.Location = new System.Drawing.Point(405, 155);
            this.btnMonitor.Name = "btnMonitor";
            this.btnMonitor.Size = new System.Drawing.Size(40, 40);
            this.btnMonitor.TabIndex = 3;
            this.btnMonitor.UseVisualStyleBackColor = true;
            this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
            // 
            // tbrTime
            // 
            this.tbrTime.AutoSize = false;
            this.tbrTime.LargeChange = 500;
            this.tbrTime.Location = new System.Drawing.Point(6, 145);
            this.tbrTime.Maximum = 10000;
            this.tbrTime.Name = "tbrTime";
            this.tbrTime.Size = new System.Drawing.Size(265, 25);
            this.tbrTime.SmallChange = 100;
            this.tbrTime.TabIndex = 5;
            this.tbrTime.TickFrequency = 1000;
            this.tbrTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrTime.ValueChanged += new System.EventHandler(this.tbrTime_ValueChanged);
            // 
            // labTotalTime
            // 
            this.labTotalTime.AutoSize = true;
            this.labTotalTime.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labTotalTime.Location = new System.Drawing.Point(72, 97);
            this.labTotalTime.Name = "labTotalTime";
            this.labTotalTime.Size = new System.Drawing.Size(63, 15);
            this.labTotalTime.TabIndex = 2;
            this.labTotalTime.Text = "  00:00";
            // 
            // labPlayTime
            // 
            this.labPlayTime.AutoSize = true;
            this.labPlayTime.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labPlayTime.Location = new System.Drawing.Point(72, 120);
            this.labPlayTime.Name = "labPlayTime";
            this.labPlayTime.Size = new System.Drawing.Size(63, 15);
            this.labPlayTime.TabIndex = 4;
            this.labPlayTime.Text = "  00:00";
            // 
            // labTotalTimeTitle
            // 
            this.labTotalTimeTitle.AutoSize = true;
            this.labTotalTimeTitle.Location = new System.Drawing.Point(12, 98);
            this.labTotalTimeTitle.Name = "labTotalTimeTitle";
            this.labTotalTimeTitle.Size = new System.Drawing.Size(53, 12);
            this.labTotalTimeTitle.TabIndex = 1;
            this.labTotalTimeTitle.Text = "録音時間";
            // 
            // labPlayTimeTitle
            // 
            this.labPlayTimeTitle.AutoSize = true;
            this.labPlayTimeTitle.Location = new System.Drawing.Point(12, 121);
            this.labPlayTimeTitle.Name = "labPlayTimeTitle";
            this.labPlayTimeTitle.Size = new System.Drawing.Size(53, 12);
            this.labPlayTimeTitle.TabIndex = 3;
            this.labPlayTimeTitle.Text = "再生時間";
            // 
            // grpTime
            // 
            this.grpTime.Controls.Add(this.labPlayTimeTitle);
            this.grpTime.Controls.Add(this.tbrTime);
            this.grpTime.Controls.Add(this.slcLeve);
            this.grpTime.Controls.Add(this.labTotalTime);
            this.grpTime.Controls.Add(this.labPlayTime);
            this.grpTime.Controls.Add(this.labTotalTimeTitle);
            this.grpTime.Location = new System.Drawing.Point(460, 149);
            this.grpTime.Name = "grpTime";
            this.grpTime.Size = new System.Drawing.Size(280, 189);
            this.grpTime.TabIndex = 9;
            this.grpTime.TabStop = false;
            // 
            // labMonitorTitle
            // 
            this.labMonitorTitle.AutoSize = true;
            this.labMonitorTitle.Location = new System.Drawing.Point(404, 199);
            this.labMonitorTitle.Name = "labMonitorTitle";
            this.labMonitorTitle.Size = new System.Drawing.Size(41, 12);
            this.labMonitorTitle.TabIndex = 4;
            this.labMonitorTitle.Text = "モニター";
            // 
            // labRecordTitle
            // 
            this.labRecordTitle.AutoSize = true;
            this.labRecordTitle.Location = new System.Drawing.Point(410, 263);
            this.labRecordTitle.Name = "labRecordTitle";
            this.labRecordTitle.Size = new System.Drawing.Size(29, 12);
            this.labRecordTitle.TabIndex = 6;
            this.labRecordTitle.Text = "録音";
            // 
            // labPlayTitle
            // 
            this.labPlayTitle.AutoSize = true;
            this.labPlayTitle.Location = new System.Drawing.Point(410, 327);
            this.labPlayTitle.Name = "labPlayTitle";
            this.labPlayTitle.Size = new System.Drawing.Size(29, 12);
            this.labPlayTitle.TabIndex = 8;
            this.labPlayTitle.Text = "再生";
            // 
            // labChannel
            // 
            this.labChannel.BackColor = System.Drawing.Color.Gainsboro;
            this.labChannel.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labChannel.Location = new System.Drawing.Point(404, 94);
            this.labChannel.Name = "labChannel";
            this.labChannel.Size = new System.Drawing.Size(185, 18);
            this.labChannel.TabIndex = 1;
            this.labChannel.Text = "labChannel";
            this.labChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdbDisableRec
            // 
            this.rdbDisableRec.AutoSize = true;
            this.rdbDisableRec.Location = new System.Drawing.Point(80, 3);
            this.rdbDisableRec.Name = "rdbDisableRec";
            this.rdbDisableRec.Size = new System.Drawing.Size(71, 16);
            this.rdbDisableRec.TabIndex = 1;
            this.rdbDisableRec.Text = "応答専用";
            this.rdbDisableRec.UseVisualStyleBackColor = true;
            // 
            // rdbEnableRec
            // 
            this.rdbEnableRec.AutoSize = true;
            this.rdbEnableRec.Checked = true;
            this.rdbEnableRec.Location = new System.Drawing.Point(3, 3);
            this.rdbEnableRec.Name = "rdbEnableRec";
            this.rdbEnableRec.Size = new System.Drawing.Size(71, 16);
            this.rdbEnableRec.TabIndex = 0;
            this.rdbEnableRec.TabStop = true;
            this.rdbEnableRec.Text = "応答録音";
            this.rdbEnableRec.UseVisualStyleBackColor = true;
            // 
            // pnlSet
            // 
            this.pnlSet.Controls.Add(this.rdbDisableRec);
            this.pnlSet.Controls.Add(this.rdbEnableRec);
            this.pnlSet.Location = new System.Drawing.Point(403, 121);
            this.pnlSet.Name = "pnlSet";
            this.pnlSet.Size = new System.Drawing.Size(160, 22);
            this.pnlSet.TabIndex = 2;
            // 
            // frmRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.pnlSet);
            this.Controls.Add(this.labChannel);
            this.Controls.Add(this.labPlayTitle);
            this.Controls.Add(this.labRecordTitle);
            this.Controls.Add(this.labMonitorTitle);
            this.Controls.Add(this.grpTime);
            this.Controls.Add(this.btnMonitor);
            this.Controls.Add(this.btnVolumeCtrl);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.btnRecord);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRecord";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRecord_FormClosing);
            this.Controls.SetChildIndex(this.btnRecord, 0);
            this.Controls.SetChildIndex(this.btnPlay, 0);
            this.Controls.SetChildIndex(this.btnVolumeCtrl, 0);
            this.Controls.SetChildIndex(this.btnMonitor, 0);
            this.Controls.SetChildIndex(this.grpTime, 0);
            this.Controls.SetChildIndex(this.labMonitorTitle, 0);
            this.Controls.SetChildIndex(this.labRecordTitle, 0);
            this.Controls.SetChildIndex(this.labPlayTitle, 0);
            this.Controls.SetChildIndex(this.labChannel, 0);
            this.Controls.SetChildIndex(this.pnlSet, 0);
            this.Controls.SetChildIndex(this.btnSend, 0);
            this.Controls.SetChildIndex(this.tabChannelList, 0);
            this.Controls.SetChildIndex(this.SoundMenu, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tbrTime)).EndInit();
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            this.pnlSet.ResumeLayout(false);
            this.pnlSet.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnPlay;
		private System.Windows.Forms.Button btnVolumeCtrl;
		/// <summary>
		/// The designer sets no Interval, so the WinForms default of 100 ms applies. Each tick
		/// refreshes the times and level and checks the recorder's end and error flags.
		/// </summary>
		private System.Windows.Forms.Timer timSound;
		/// <summary>
		/// Level meter fed each tick from Player.Level or Recorder.Level, and cleared whenever an
		/// action ends.
		/// </summary>
		private SoundApp.Control.CSoundLevelCmp slcLeve;
		/// <summary>
		/// Container created in InitializeComponent; it owns the timer and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnMonitor;
		/// <summary>
		/// Position slider whose value is shown in labPlayTime and used as Player.StartTime while
		/// idle. SetChannelInfo replaces the designer maximum of 10000 with the track length.
		/// </summary>
		private System.Windows.Forms.TrackBar tbrTime;
		private System.Windows.Forms.Label labTotalTime;
		private System.Windows.Forms.Label labPlayTime;
		private System.Windows.Forms.Label labTotalTimeTitle;
		private System.Windows.Forms.Label labPlayTimeTitle;
		private System.Windows.Forms.GroupBox grpTime;
		private System.Windows.Forms.Label labMonitorTitle;
		private System.Windows.Forms.Label labRecordTitle;
		private System.Windows.Forms.Label labPlayTitle;
		private System.Windows.Forms.Label labChannel;
		/// <summary>
		/// Paired with rdbEnableRec in pnlSet. Whichever is checked sets the answer-record type
		/// stored when a recording is saved.
		/// </summary>
		private System.Windows.Forms.RadioButton rdbDisableRec;
		/// <summary>
		/// Checked by default, so a save without a change by the user stores 有効.
		/// </summary>
		private System.Windows.Forms.RadioButton rdbEnableRec;
		private System.Windows.Forms.Panel pnlSet;
	}
}
