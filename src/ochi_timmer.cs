/*
 * Counts down a stage's time limit on a UILabel and, when it runs out, decides from the stage type
 * whether the stage is failed or cleared. Start picks the limit in seconds, plus any goal counts,
 * from ochi_stage_m.stage_m. Update advances the clock only while timer_rock is true. The result
 * is given through the public flags time_out, time_out_seikou and q_faild, and the elapsed time is
 * copied to score_t.ts each running frame. OnApplicationPause shifts the start and end times so
 * time in the background is not counted.
 */
using UnityEngine;
using System;
using System.Timers;

public class ochi_timmer : MonoBehaviour
{
		public int tim =3;
	 public DateTime startDateTime1 ;
		public DateTime endDateTime;
		DateTime oldDateTime;
	
		TimeSpan ts2 =new TimeSpan(0, 0, 0, 0);
		UILabel label;
		TimeSpan ts1;
		TimeSpan ts_teishi;
		public TimeSpan ts;
		TimeSpan ts0;
		public bool ripare_f;
		public bool timer_rock;
		public bool cler_time;
		bool start_timer;
		public bool time_out ;
		public bool q_faild;
		public bool time_out_seikou ;
		int datou;
		int wakame_kosu;
		public int hatukaku_over;
		private score_total score_t;
		public ochi_stage_m ochi_stage_m;
		public ochi_pose_botton2 ochi_pose_botton2;
		public bool sibou;	
		
		void Start()
		{	
		this.ochi_stage_m=GameObject.Find("stage_m").GetComponent<ochi_stage_m>();
		// A stage number matched by no branch keeps the default tim of 3 seconds, and wakame_kosu,
		// datou and hatukaku_over stay 0 unless a branch sets them.
		if(this.ochi_stage_m.stage_m==11){
			tim = 300;
		}else if(this.ochi_stage_m.stage_m==12||this.ochi_stage_m.stage_m==21||this.ochi_stage_m.stage_m==33||this.ochi_stage_m.stage_m==56){
			tim = 60;
		}else if(this.ochi_stage_m.stage_m==23||this.ochi_stage_m.stage_m==43||this.ochi_stage_m.stage_m==45||
			this.ochi_stage_m.stage_m==51||this.ochi_stage_m.stage_m==65||this.ochi_stage_m.stage_m==66||this.ochi_stage_m.stage_m==71){
			tim = 90;
		}else if(this.ochi_stage_m.stage_m==14||this.ochi_stage_m.stage_m==24||this.ochi_stage_m.stage_m==25||
			this.ochi_stage_m.stage_m==34||this.ochi_stage_m.stage_m==36||this.ochi_stage_m.stage_m==44||this.ochi_stage_m.stage_m==47||
			this.ochi_stage_m.stage_m==54||this.ochi_stage_m.stage_m==57||this.ochi_stage_m.stage_m==58||this.ochi_stage_m.stage_m==62||
			this.ochi_stage_m.stage_m==64||this.ochi_stage_m.stage_m==67||this.ochi_stage_m.stage_m==68||this.ochi_stage_m.stage_m==74
			||this.ochi_stage_m.stage_m==76||this.ochi_stage_m.stage_m==77||this.ochi_stage_m.stage_m==78){
			tim = 120;
		}else if(this.ochi_stage_m.stage_m==13){
			wakame_kosu=10;
			tim = 60;
		}else if(this.ochi_stage_m.stage_m==72){
			wakame_kosu=10;
			tim = 120;
		}else if(this.ochi_stage_m.stage_m==52){
			wakame_kosu=10;
			tim = 120;
		}else if(this.ochi_stage_m.stage_m==41){
			wakame_kosu=20;
			tim = 90;
		}else if(this.ochi_stage_m.stage_m==32){
			wakame_kosu=20;
			hatukaku_over = 6;
			tim = 90;
		}else if(this.ochi_stage_m.stage_m==46){
			wakame_kosu=15;
			hatukaku_over = 6;
			tim = 90;
		}else if(this.ochi_stage_m.stage_m==61){
			wakame_kosu=20;
			hatukaku_over = 10;
			tim = 90;
		}else if(this.ochi_stage_m.stage_m==35){
				datou=10;
				tim = 60;
		}else if(this.ochi_stage_m.stage_m==75){
			datou=10;
			tim = 120;
		}else if(this.ochi_stage_m.stage_m==31){
			 tim = 90;	
			datou=50;
		}else if(this.ochi_stage_m.stage_m==53||this.ochi_stage_m.stage_m==63){
			 tim = 120;	
			datou=40;
		}else if(this.ochi_stage_m.stage_m==22){
			hatukaku_over = 3;
			tim = 120;
		}else if(this.ochi_stage_m.stage_m==42||this.ochi_stage_m.stage_m==55){
			hatukaku_over = 4;
			tim = 120;
		}else if(this.ochi_stage_m.stage_m==73){
			hatukaku_over = 3;
			tim = 120;
		}else if(this.ochi_stage_m.stage_m==100){
			tim = 240;
		}
		//ゲームオーバー用
		ts1 = new TimeSpan(0, 0, 0, tim);
		// ts0 adds one second to the elapsed time stored in score_t.ts, so 12.4 s of play is
		// stored as 13.4 s.
		ts0 = new TimeSpan(0, 0, 0, 1);
		
		// ラベルを取得
		label = transform.GetComponent<UILabel>();
		
		// スタート時刻
		 startDateTime1 = DateTime.Now;
		 // This end time only feeds the first label text; Update sets new start and end times on
		 // the first frame timer_rock is true. The label shows minutes and zero-padded seconds, so
		 // 65 s left reads 1:05.
		 endDateTime = startDateTime1 + ts1;
	
		// 現在時刻
		ts =  endDateTime - DateTime.Now;
			
			
		score_t =GameObject.Find ("score").GetComponent<score_total>();
		//ラベルに表示
		label.text = string.Format("{0}:{1:D2}", ts.Minutes, ts.Seconds);
		}
	
		void Update()
		{
			if(timer_rock){
				// start_timer makes this reset happen once, so the full limit counts from the
				// first frame timer_rock is true.
				if(!start_timer){
					start_timer=true;
					// スタート時刻
					 startDateTime1 = DateTime.Now;
					 endDateTime = startDateTime1 + ts1;
				}
			// 現在時刻
			ts =  endDateTime - DateTime.Now;
			
			// ts2 is zero, so past the end time ts is held at 0:00 and the label never shows a
			// negative time.
			if(ts<ts2){
					ts =ts2;
						// ripare_f lets the outcome below be chosen only once, though this branch
						// is reached on every frame after the timeout.
						if(!ripare_f){
							ripare_f=true;
							if(this.ochi_stage_m.stage_type==0||this.ochi_stage_m.stage_type==5){
									time_out = true;
							}else if(this.ochi_stage_m.stage_type==1||this.ochi_stage_m.stage_type==6){
								if(!sibou){
											time_out_seikou = true;
								}
							}else if(this.ochi_stage_m.stage_type==2){
									q_faild=true;
							}else if(this.ochi_stage_m.stage_type==3||this.ochi_stage_m.stage_type==8){
								// Types 3 and 8 need wakame_kazu of at least wakame_kosu: with
								// wakame_kosu 20, as stage 41 sets, a count of 19 fails and 20
								// succeeds unless sibou is set. Types 4 and 7 check tou_k and
								// sp_tou_k against datou the same way.
								if(score_t.wakame_kazu<wakame_kosu){
									q_faild=true;
								}else{
									if(!sibou){
										time_out_seikou = true;
									}
								}
							}else if(this.ochi_stage_m.stage_type==4){
								if(score_t.tou_k <datou){
									q_faild=true;
								}else{
									if(!sibou){
										time_out_seikou = true;
									}
								}
							}else if(this.ochi_stage_m.stage_type==7){
								if(score_t.sp_tou_k <datou){
									q_faild=true;
								}else{
									if(!sibou){
										time_out_seikou = true;
									}
								}
							}else if(this.ochi_stage_m.stage_type==9){
								ochi_ikumou_small ikumou = GameObject.Find("iku_m").GetComponent<ochi_ikumou_small>();
								
								if(ikumou.iku_kosu_max==ikumou.iku_kosu){
									if(!sibou){
										time_out_seikou = true;
									}
								}else{
									q_faild=true;
								}
							}
						}	
			}else{
					// && binds tighter than ||, so this reads (type 2 and ste equals
					// hatukaku_over) or (type 8 and the same). With hatukaku_over 3, the stage
					// fails on the frame ste reaches 3, before the time is up.
					if(this.ochi_stage_m.stage_type==2&&hatukaku_over==score_t.ste||this.ochi_stage_m.stage_type==8&&hatukaku_over==score_t.ste){
						q_faild=true;
					}
			}
			// ラベルに表示
			label.text = string.Format("{0}:{1:D2}",ts.Minutes,ts.Seconds);
				score_t.ts =DateTime.Now - startDateTime1+ts0;
			}
			
			if(cler_time){
				 cler_time = false;
				 TimeSpan clear_time = DateTime.Now - startDateTime1;
			}
		}
		  /// <summary>
		  /// On pause stores the remaining time; on resume moves the start and the end so time in the
		  /// background is not counted and the time played before it is kept, unless the in-game
		  /// pose menu is open.
		  /// </summary>
		  void OnApplicationPause(bool pauseStatus)
		  {
				
			 if (pauseStatus){
				ts_teishi=ts;
			}else{
				if(!this.ochi_pose_botton2.pose_tyu){
					// With 30 s left at pause and a 90 s limit, end becomes now + 30 s and start
					// becomes now − 60 s, so the 60 s already played is kept.
					startDateTime1=DateTime.Now+ts_teishi-ts1;
					endDateTime=DateTime.Now+ts_teishi;
				}
			}
		
		  }
} 
