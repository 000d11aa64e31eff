/*
 * Defines per-furniture behaviour hooks for several beds, a hammock, a recovery pod, food stations
 * and a washstand. Each hook family has a Name method that picks a status phrase, a Score method,
 * an Effect method, a Finish method that takes the game time, and a per-furniture Weight computed
 * from the agent's attribute fields. Score and Finish methods mostly delegate to FurnitureData
 * helpers and pass a per-item rate or offset. Effect methods do one of three things: set
 * state.doRoom to Sleep, call FurnitureData.startLove, or adjust the agent's current room through
 * MyGameData.mansion.rooms[state.roomNum]. The status-phrase methods read state.tick, hitpoint and
 * inRoomDoing.power, then test attributes in a fixed order, so the first threshold that matches
 * decides the phrase.
 */
namespace Maison {
	public static partial class Language {
		//---------------------------------------------------
		//便利なメソッド

		private static void futonLoveUpdate(AgentState state, double gameTime) {
			// Calls doLove with rate 0.001, the same rate that bedLoveFinish, doubleBedLoveFinish
			// and swivelBedLoveFinish use. gameTime is a parameter passed on by ref, so anything
			// doLove writes to it stays local to this call.
			FurnitureData.doLove(0.001f, ref state, ref gameTime);
		}

		private static float futonWeight(AgentState state) {
			// The weight falls as atr_clean rises: clean 0.25 gives 0.75 and clean 1.0 gives 0.
			// freezerWeight uses the same formula.
			return 1.0f - state.atr_clean;
		}

		private static string bedSleepName(AgentState state) {
			// For state.tick below Setting.TimeHour the plain phrase is returned before hitpoints
			// or power are looked at.
			if(state.tick < Setting.TimeHour) return "sleeping in bed";
			// Low hitpoints outrank every power-based phrase. With hitpoint_max 100, any hitpoint
			// below 40 yields "passed out tired".
			if(state.hitpoint < state.hitpoint_max * 0.4f) return "passed out tired";

			//活力パワー35%以下の場合の会話
			if(state.inRoomDoing.power < 0.35f) {							//	力が低い場合

				// Checks run top to bottom and the first hit returns. An agent at power 0.3 with
				// atr_clean 0.9 and atr_playful 0.9 therefore gets "sleeping with a grimace",
				// never the pillow phrase. If nothing matches, control falls through to the power
				// tests below.
				if(state.atr_clean >= 0.8f) return "sleeping with a grimace";			//潔癖
				if(state.atr_clean <=0.2f) return "sleeping naked";			//不潔
				if(state.atr_brave >= 0.8f) return "grinding teeth while sleeping";			//勇気
				if(state.atr_brave <= 0.2f) return "fighting a shadow in a dream";			//恐怖
				if(state.atr_active >= 0.8f) return "fell out of bed";			//活動的
				if(state.atr_playful >= 0.8f) return "hugging the pillow tightly";			//開朗


			}
			//活力パワー85%以上の場合の会話
			if(state.inRoomDoing.power > 0.85f) {
				// Same first-match order applies here. At power 0.9 with atr_clean 0.9 and
				// atr_desire 0.9 the result is "sleeping soundly". The desire phrases only appear
				// when clean and brave both sit strictly between 0.2 and 0.8.
				if(state.atr_clean >= 0.8f) return "sleeping soundly";			//潔癖、静か
				if(state.atr_clean <= 0.2f) return "drooling in their sleep";			//不潔
				if(state.atr_brave >= 0.8f) return "clenching fist in their sleep";			//勇気
				if(state.atr_brave <= 0.2f) return "curled up in bed";			//恐怖

				if(state.atr_desire >= 0.8f) return "having a wet dream";			//性欲、淫夢を見ている
				if(state.atr_desire <= 0.2f) return "getting uninterrupted sleep";			//淡泊、深く眠る

				if(state.atr_active >= 0.8f) return "fell out of bed";			//活動的
				if(state.atr_active <= 0.2f) return "having trouble getting up";			//敗北、朝起き出来ず 

				if(state.atr_playful >= 0.8f) return "happily sleeping";		//開朗
				if(state.atr_playful <= 0.2f) return "sleepwalking";		//退廃、寝床で徘徊する
			}

			// Reached only when no attribute rule fired. Power 0.1 with every attribute at 0.5
			// lands on the nightmare. Power 0.3 passes both tests and ends at the plain phrase.
			// Power above 0.8 with no attribute match gets the nice dream.
			if (state.inRoomDoing.power < 0.2f) return "having a nightmare";				//貧弱、悪夢
			if (state.inRoomDoing.power > 0.8f) return "having a nice dream";				//壮強、良い夢

			return "sleeping in bed";
		}

		private static string bedLoveName(AgentState state) {
			return "engaging in pillowtalk";
		}

		private static string bedJumpName(AgentState state) {
			return "jumping on the bed";
		}

		
		/// <summary>
		/// Delegates entirely to calcSleep. Every bed, the hammock and the recovery pod make this
		/// same call, so their sleep scores differ only through the pod's hitpoint cutoff.
		/// </summary>
		private static float bedSleepScore(AgentState state) {
			return FurnitureData.calcSleep(ref state);
		}
		
		private static float bedLoveScore(AgentState state) {
			// The second argument to calcLove varies per furniture: 0 here, 0.4 for the hammock,
			// 0.1 for the double and king beds, and 0.6 for the swivel bed.
			return FurnitureData.calcLove(ref state, 0f);
		}

		private static float bedJumpScore(AgentState state) {
			// Blends three quarters playful with one quarter active, then scales by 100. Playful
			// 0.8 and active 0.4 give 100 × (0.6 + 0.1) = 70. The double, swivel and king beds
			// repeat this formula.
			return 100f * (state.atr_playful * 0.75f + state.atr_active * 0.25f);
		}

		/// <summary>
		/// Starts the activity. The per-tick work happens in the matching Finish method.
		/// </summary>
		private static void bedSleepEffect(AgentState state) {
			state.doRoom = AgentRoomDoing.Sleep;
		}
		private static void bedLoveEffect(AgentState state) {
			FurnitureData.startLove(ref state);
		}
		private static void bedJumpEffect(AgentState state) {
			// Passes the jump score's blend, scaled by 0.001, to the room's calkKaguManzoku along
			// with the agent state. Playful 0.8 and active 0.4 pass 0.0007.
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * (state.atr_playful * 0.75f + state.atr_active * 0.25f), ref state);
		}

		private static void bedSleepFinish(AgentState state, double gameTime) {
			// The sleep rate for this bed is 0.00075. The other sleepers use 0.0006 (hammock),
			// 0.00125 (double), 0.002 (swivel), 0.0045 (king) and 0.01 (recovery pod).
			FurnitureData.doSleep(0.00075f, ref state, ref gameTime);
		}

		private static void bedLoveFinish(AgentState state, double gameTime) {
			FurnitureData.doLove(0.001f, ref state, ref gameTime);
		}

		private static void bedJumpFinish(AgentState state, double gameTime) {
			// Jumping ends through AgentControl.finishInRoom with Setting.TimeHour / 3.0, not
			// through a FurnitureData helper. The double, swivel and king beds do the same.
			AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
		}

		private static float bedWeight(AgentState state) {
			// The coefficients sum to 1.0, so with attributes in 0..1 the weight spans 0.2 to 1.0.
			// Desire 0.5 and clean 0.6 give 0.2 + 0.15 + 0.3 = 0.65.
			return 0.2f + (1.0f - state.atr_desire) * 0.3f + state.atr_clean * 0.5f;
		}

		private static string hammockSleepName(AgentState state) {
			if(state.tick < Setting.TimeHour) return "sleeping in a hammock";
			if(state.hitpoint < state.hitpoint_max * 0.4f) return "passed out tired";

			// This low-power block uses 0.2 rather than the bed's 0.35 and tests only clean and
			// brave.
			if(state.inRoomDoing.power < 0.2f) {
				if(state.atr_clean >= 0.8f) return "sleeping with a grimace";			//潔癖
				if(state.atr_clean <= 0.2f) return "sleeping naked";			//不潔
				if(state.atr_brave >= 0.8f) return "grinding teeth while sleeping";			//勇気
				if(state.atr_brave <= 0.2f) return "fighting a shadow in a dream";			//恐怖
			}

			// The high block starts at 0.8 rather than 0.85. Power above 0.8 that misses every
			// rule here still passes the 0.75 test below and gets "dreaming about love".
			if(state.inRoomDoing.power > 0.8f) {
				if(state.atr_clean <= 0.2f) return "drooling in their sleep";			//不潔
				if(state.atr_brave >= 0.8f) return "clenching fist in their sleep";			//勇気
				if(state.atr_desire >= 0.8f) return "having a wet dream";		//淫夢を見ている
				if(state.atr_active >= 0.8f) return "fell out of the hammock";			//活動的
				if(state.atr_active <= 0.2f) return "having trouble getting up";			//敗北、朝起き出来ず 
				if(state.atr_playful >= 0.8f) return "happily sleeping";			//開朗
			}
			// Catches low power with mid-range clean and brave. For example, power 0.1 with clean
			// 0.5 and brave 0.5 returns "tossing and turning".
			if(state.inRoomDoing.power < 0.2f) return "tossing and turning";

			if(state.inRoomDoing.power > 0.75f) return "dreaming about love";
			return "sleeping in a hammock";
		}

		private static string hammockLoveName(AgentState state) {
			return "engaging in pillowtalk";
		}

		private static float hammockSleepScore(AgentState state) {
			return FurnitureData.calcSleep(ref state);
		}
		private static float hammockLoveScore(AgentState state) {
			// Passes 0.4 as calcLove's second argument, where the bed passes 0.
			return FurnitureData.calcLove(ref state, 0.4f);
		}

		private static void hammockSleepEffect(AgentState state) {
			state.doRoom = AgentRoomDoing.Sleep;
		}
		private static void hammockLoveEffect(AgentState state) {
			FurnitureData.startLove(ref state);
		}

		private static void hammockSleepFinish(AgentState state, double gameTime) {
			// 0.0006 is the lowest sleep rate in this file. The hammock's love rate of 0.0015
			// below is the highest love rate here.
			FurnitureData.doSleep(0.0006f, ref state, ref gameTime);
		}
		private static void hammockLoveFinish(AgentState state, double gameTime) {
			FurnitureData.doLove(0.0015f, ref state, ref gameTime);
		}

		private static float hammockWeight(AgentState state) {
			// There is no constant term, so the weight spans 0 to 1.0 for attributes in 0..1.
			// Desire 1, playful 0 and charm 0.5 give 0.5 + 0 + 0.15 = 0.65.
			return state.atr_desire * 0.5f + state.atr_playful * 0.2f + state.atr_charm * 0.3f;
		}

		private static string doubleBedSleepName(AgentState state) {
			if(state.tick < Setting.TimeHour) return "sleeping in a double bed";
			if(state.hitpoint < state.hitpoint_max * 0.4f) return "passed out tired";

			//活力パワー15%以下の場合の会話
			if(state.inRoomDoing.power < 0.15f) {
				if(state.atr_clean >= 0.8f) return "sleeping with a grimace";			//潔癖
				if(state.atr_clean <= 0.2f) return "sleeping naked";			//不潔
				if(state.atr_brave >= 0.8f) return "grinding teeth while sleeping";			//勇気
				if(state.atr_brave <= 0.2f) return "fighting a shadow in a dream";			//恐怖
				if(state.atr_active >= 0.8f) return "fell out of bed";			//活動的
				if(state.atr_playful >= 0.8f) return "hugging the pillow tightly";			//開朗
			}

			//活力パワー75%以上の場合の会話
			if(state.inRoomDoing.power > 0.75f) {
				if(state.atr_clean >= 0.8f) return "sleeping soundly";			//潔癖、静か
				if(state.atr_clean <= 0.2f) return "drooling in their sleep";			//不潔
				if(state.atr_brave >= 0.8f) return "clenching fist in their sleep";			//勇気
				if(state.atr_brave <= 0.2f) return "curled up in bed";			//恐怖
				if(state.atr_desire >= 0.8f) return "having a wet dream";			//性欲、淫夢を見ている
				if(state.atr_desire <= 0.2f) return "getting uninterrupted sleep";			//淡泊、深く眠る
				if(state.atr_active >= 0.8f) return "fell out of bed";			//活動的
				if(state.atr_active <= 0.2f) return "having trouble getting up";			//敗北、朝起き出来ず 
				// This is where the double bed's high block differs from the bed's: a playful
				// sleeper gets "smiling in their sleep".
				if(state.atr_playful >= 0.8f) return "smiling in their sleep";		//開朗
				if(state.atr_playful <= 0.2f) return "sleepwalking";		//退廃、寝床で徘徊する
			}

			if(state.inRoomDoing.power < 0.1f) return "having a nightmare";				//貧弱、悪夢
			if(state.inRoomDoing.power > 0.65f) return "happily sleeping";				//壮強、良い夢
			return "sleeping in a double bed";
		}

		private static string doubleBedLoveName(AgentState state) {
			return "engaging in pillowtalk";
		}

		private static string doubleBedJumpName(AgentState state) {
			return "jumping on the bed";
		}

		//	睡眠時の消費
		private static float doubleBedSleepScore(AgentState state) {
			return FurnitureData.calcSleep(ref state);
		}
		private static float doubleBedLoveScore(AgentState state) {
			// Passes the same calcLove offset as the king bed, 0.1.
			return FurnitureData.calcLove(ref state, 0.1f);
		}
		private static float doubleBedJumpScore(AgentState state) {
			return 100f * (state.atr_playful * 0.75f + state.atr_active * 0.25f);
		}
		
		private static void doubleBedSleepEffect(AgentState state) {
			state.doRoom = AgentRoomDoing.Sleep;
		}
		private static void doubleBedLoveEffect(AgentState state) {
			FurnitureData.startLove(ref state);
		}
		private static void doubleBedJumpEffect(AgentState state) {
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * (state.atr_playful * 0.75f + state.atr_active * 0.25f), ref state);
		}

		private static void doubleBedSleepFinish(AgentState state, double gameTime) {
			// The rate 0.00125 sits between the bed's 0.00075 and the swivel bed's 0.002.
			FurnitureData.doSleep(0.00125f, ref state, ref gameTime);
		}
		private static void doubleBedLoveFinish(AgentState state, double gameTime) {
			FurnitureData.doLove(0.001f, ref state, ref gameTime);
		}
		private static void doubleBedJumpFinish(AgentState state, double gameTime) {
			AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
		}

		private static float doubleBedWeight(AgentState state) {
			// The range is 0.2 to 1.0. Active 0.5 and desire 0.5 give 0.2 + 0.2 + 0.2 = 0.6.
			return 0.2f + (1.0f - state.atr_active) * 0.4f + state.atr_desire * 0.4f;
		}






		//	スウィーベッドのやつ



		private static string swivelBedSleepName(AgentState state) {
			// This name method has no low-power block and no nightmare phrase. After the tick and
			// hitpoint checks, power at or below 0.65 always gives the plain phrase.
			if(state.tick < Setting.TimeHour) return "sleeping in a swivel bed";
			if (state.hitpoint < state.hitpoint_max * 0.4f) return "passed out tired";

			//活力パワー75%以上の場合の会話
			if (state.inRoomDoing.power > 0.75f) {
				if (state.atr_clean <= 0.2f) return "sleeping naked";			//不潔
				if (state.atr_brave >= 0.8f) return "clenching fist in their sleep";			//勇気
				if (state.atr_brave <= 0.2f) return "curled up on the bed";		//恐怖
				if (state.atr_desire >= 0.8f) return "having a wet dream";		//性欲、淫夢を見ている
				if (state.atr_active >= 0.8f) return "fell out of bed";			//活動的
				if (state.atr_active <= 0.2f) return "having trouble getting up";			//敗北、朝起き出来ず 
				if (state.atr_playful >= 0.8f) return "happily sleeping";		//開朗
				if (state.atr_playful <= 0.2f) return "sleepwalking";		//退廃、寝床で徘徊する
			}

			if (state.inRoomDoing.power > 0.65f) return "having a sexy dream";
			return "sleeping in a swivel bed";
		}

		//	恋人用
		private static string swivelBedLoveName(AgentState state){
			return "engaging in pillowtalk";
		}

		private static string swivelBedSpinName(AgentState state) {
			return "lying in the bed as it rotates";
		}

		private static float swivelBedSleepScore(AgentState state) {
			return FurnitureData.calcSleep(ref state);
		}
		//	恋人用
		private static float swivelBedLoveScore(AgentState state) {
			// 0.6 is the largest calcLove offset among the sleeping furniture.
			return FurnitureData.calcLove(ref state, 0.6f);
		}
		private static float swivelBedSpinScore(AgentState state) {
			return 100f * (state.atr_playful * 0.75f + state.atr_active * 0.25f);
		}

		private static void swivelBedSleepEffect(AgentState state) {
			state.doRoom = AgentRoomDoing.Sleep;
		}
		//	恋人用
		private static void swivelBedLoveEffect(AgentState state) {
			FurnitureData.startLove(ref state);
		}
		private static void swivelBedSpinEffect(AgentState state) {
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * (state.atr_playful * 0.75f + state.atr_active * 0.25f), ref state);
		}

		private static void swivelBedSleepFinish(AgentState state, double gameTime) {
			// Sleep rate 0.002.
			FurnitureData.doSleep(0.002f, ref state, ref gameTime);
		}
		//	恋人用
		private static void swivelBedLoveFinish(AgentState state, double gameTime) {
			FurnitureData.doLove(0.001f, ref state, ref gameTime);
		}
		private static void swivelBedSpinFinish(AgentState state, double gameTime) {
			AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
		}

		private static float swivelBedWeight(AgentState state) {
			// The coefficients sum to 1.0. Charm 0.5, desire 1.0 and clean 0.2 give 0.1 + 0.65 +
			// 0.12 = 0.87.
			return state.atr_charm * 0.2f + state.atr_desire * 0.65f + (1.0f - state.atr_clean) * 0.15f;
		}





		//	治療

		private static string recoveryPodName(AgentState state) {
			if (state.tick < Setting.TimeHour) return "In the recovery pod";
			// Any hitpoint below the maximum gives the treatment phrase. The "sleeping" phrase
			// appears only at full hitpoints once the first hour has passed.
			if (state.hitpoint < state.hitpoint_max) return "being treated in the recovery pod";
			return "sleeping in the recovery pod";
		}
		private static float recoveryPodScore(AgentState state) {
			// The score drops to 0 once hitpoints reach 90% of the maximum. With hitpoint_max 200,
			// hitpoint 180 scores 0, while 179 goes on to calcSleep.
			if (state.hitpoint >= state.hitpoint_max * 0.9f) return 0.0f;
			return FurnitureData.calcSleep(ref state);
		}
		private static void recoveryPodEffect(AgentState state) {
			state.doRoom = AgentRoomDoing.Sleep;
		}
		private static void recoveryPodFinish(AgentState state, double gameTime) {
			// At full hitpoints the activity is cleared: id becomes -1, doRoom becomes Other and
			// tick resets to 0. The method returns before doSleep, so no further sleep step
			// applies. Between 90% and full, the Finish call keeps applying doSleep even though
			// the score is already 0.
			if(state.hitpoint >= state.hitpoint_max) {
				state.inRoomDoing.id = -1;
				state.doRoom = AgentRoomDoing.Other;
				state.tick = 0.0;
				return;
			}
			// 0.01 is the highest sleep rate in this file.
			FurnitureData.doSleep(0.01f, ref state, ref gameTime);
		}
		private static float recoveryPodWeight(AgentState state) {
			// The coefficients sum to 1.0. Brave 0.5 and playful 0.5 give 0.1 + 0.3 + 0.15 = 0.55.
			return 0.1f + state.atr_brave * 0.6f + (1.0f - state.atr_playful) * 0.3f;
		}



		//	キングサイズの寝心地
		private static string kingBedSleepName(AgentState state){
			if(state.tick < Setting.TimeHour) return "sleeping in a king bed";
			if(state.hitpoint < state.hitpoint_max * 0.4f) return "passed out tired";

			//活力パワー75%以上の場合の会話
			if(state.inRoomDoing.power > 0.75f) {
				if(state.atr_clean >= 0.8f) return "sleeping soundly";			//潔癖、静か
				if(state.atr_clean <= 0.2f) return "sleeping naked";			//不潔
				if(state.atr_brave >= 0.8f) return "clenching fist in their sleep";			//勇気
				if(state.atr_brave <= 0.2f) return "curled up on the bed";			//恐怖
				if(state.atr_desire >= 0.8f) return "having a wet dream";			//性欲、淫夢を見ている
				if(state.atr_desire <= 0.2f) return "getting uninterrupted sleep";			//淡泊、深く眠る
				if(state.atr_active >= 0.8f) return "fell out of bed";			//活動的
				if(state.atr_active <= 0.2f) return "having trouble getting up";			//敗北、朝起き出来ず 
				if(state.atr_playful >= 0.8f) return "happily sleeping";		//開朗
				if(state.atr_playful <= 0.2f) return "sleepwalking";		//退廃、寝床で徘徊する
			}
			if(state.inRoomDoing.power > 0.65f) return "blissfully dreaming";				//壮強、良い夢
			return "sleeping like a king";														//王の寝心地
		}

		private static string kingBedLoveName(AgentState state){
			return "engaging in pillowtalk";
		}

		private static string kingBedJumpName(AgentState state) {
			return "jumping on the bed";
		}

		//	睡眠時の消費
		private static float kingBedSleepScore(AgentState state) {
			return FurnitureData.calcSleep(ref state);
		}
		private static float kingBedLoveScore(AgentState state) {
			return FurnitureData.calcLove(ref state, 0.1f);
		}
		private static float kingBedJumpScore(AgentState state) {
			return 100f * (state.atr_playful * 0.75f + state.atr_active * 0.25f);
		}

		private static void kingBedSleepEffect(AgentState state) {
			state.doRoom = AgentRoomDoing.Sleep;
		}
		private static void kingBedLoveEffect(AgentState state) {
			FurnitureData.startLove(ref state);
		}
		private static void kingBedJumpEffect(AgentState state) {
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * (state.atr_playful * 0.75f + state.atr_active * 0.25f), ref state);
		}

		private static void kingBedSleepFinish(AgentState state, double gameTime) {
			// Sleep rate 0.0045, the highest of the beds; only the recovery pod's rate is larger.
			FurnitureData.doSleep(0.0045f, ref state, ref gameTime);
		}
		private static void kingBedLoveFinish(AgentState state, double gameTime) {
			// 0.0005 is the lowest love rate in this file.
			FurnitureData.doLove(0.0005f, ref state, ref gameTime);
		}
		private static void kingBedJumpFinish(AgentState state, double gameTime) {
			AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
		}

		private static float kingBedWeight(AgentState state) {
			// Active 0.5 and desire 0.5 give 0.2 + 0.25 + 0.15 = 0.6. The range is 0.2 to 1.0.
			return 0.2f + (1.0f - state.atr_active) * 0.5f + state.atr_desire * 0.3f;
		}





		private static string frozenMealName(AgentState state) {
			return "eating a freezer-burned meal";
		}
		private static string lukewarmColaName(AgentState state) {
			return "drinking a lukewarm cola";
		}

		private static float frozenMealScore(AgentState state){
			// The calcEat result is divided by the number of dishes in the group: 2 for the
			// freezer and the fruit basket, 3 for the grill and the golden feast, and 4 for the
			// fine kitchen.
			return FurnitureData.calcEat(ref state) / 2.0f;
		}
		private static float lukewarmColaScore(AgentState state) {
			return FurnitureData.calcEat(ref state) / 2.0f;
		}

		private static void frozenMealEffect(AgentState state) {
			// The amount goes to the room's calkManzoku with a minus sign and without the agent
			// state. atr_clean 1.0 passes -0.003 and atr_clean 0 passes 0. The cola uses
			// atr_desire instead.
			float k = 0.003f * state.atr_clean;
			Maison.MyGameData.mansion.rooms[state.roomNum].calkManzoku(-k);
		}
		private static void lukewarmColaEffect(AgentState state) {
			float k = 0.003f * state.atr_desire;
			Maison.MyGameData.mansion.rooms[state.roomNum].calkManzoku(-k);
		}

		private static void frozenMealFinish(AgentState state, double gameTime) {
			// The doEat rate rises by station: 0.001 for the freezer, 0.002 for the fruit basket,
			// 0.003 for the grill, 0.004 for the fine kitchen and 0.01 for the golden feast.
			FurnitureData.doEat(0.001f, ref state, ref gameTime);
		}
		private static void lukewarmColaFinish(AgentState state, double gameTime) {
			FurnitureData.doEat(0.001f, ref state, ref gameTime);
		}

		//	こぎたないやつ 0.0f ～ 1.0f
		private static float freezerWeight(AgentState state) {
			// Shares the formula of futonWeight. The range is 0..1, since atr_clean is taken to be
			// 0..1.
			return 1.0f - state.atr_clean;
		}


		private static string fruitName(AgentState state) {
			return "eating a fruit";
		}
		private static string breadName(AgentState state) {
			return "eating some bread";
		}

		private static float fruitScore(AgentState state) {
			return FurnitureData.calcEat(ref state) / 2.0f;
		}
		private static float breadScore(AgentState state) {
			return FurnitureData.calcEat(ref state) / 2.0f;
		}

		private static void fruitEffect(AgentState state) {
			float k = 0.003f * state.atr_desire;
			// Unlike the freezer dishes, the amount here is positive and goes through
			// calkKaguManzoku with the agent state. Desire 0.5 passes 0.0015.
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(k, ref state);
		}
		private static void breadEffect(AgentState state) {
			float k = 0.003f * state.atr_desire;
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(k, ref state);
		}

		private static void fruitFinish(AgentState state, double gameTime) {
			FurnitureData.doEat(0.002f, ref state, ref gameTime);
		}
		private static void breadFinish(AgentState state, double gameTime) {
			FurnitureData.doEat(0.002f, ref state, ref gameTime);
		}

		private static float fruitBasketWeight(AgentState state) {
			// The range is 0.3 to 1.0. Desire 0.5 and brave 0.5 give 0.3 + 0.2 + 0.15 = 0.65.
			return 0.3f + state.atr_desire * 0.4f + (1.0f - state.atr_brave) * 0.3f;
		}






		private static string grilledMeatName(AgentState state) {
			return "eating grilled meat";
		}
		private static string grilledVeggiesName(AgentState state) {
			return "eating grilled veggies";
		}
		private static string coldBeerName(AgentState state) {
			return "guzzling a cold beer";
		}

		private static float grilledMeatScore(AgentState state) {
			return FurnitureData.calcEat(ref state) / 3.0f;
		}
		private static float grilledVeggiesScore(AgentState state) {
			return FurnitureData.calcEat(ref state) / 3.0f;
		}
		private static float coldBeerScore(AgentState state) {
			// A child gets 0 here whatever calcEat would return.
			if(state.isChild) return 0.0f;
			return FurnitureData.calcEat(ref state) / 3.0f;
		}

		private static void grilledMeatEffect(AgentState state) {
			// Each grill dish scales its 0.0045 factor by a different attribute: desire for meat,
			// clean for veggies and active for beer.
			float k = 0.0045f * state.atr_desire;
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(k, ref state);
		}
		private static void grilledVeggiesEffect(AgentState state) {
			float k = 0.0045f * state.atr_clean;
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(k, ref state);
		}
		private static void coldBeerEffect(AgentState state) {
			float k = 0.0045f * state.atr_active;
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(k, ref state);
		}

		private static void grilledMeatFinish(AgentState state, double gameTime) {
			FurnitureData.doEat(0.003f, ref state, ref gameTime);
		}
		private static void grilledVeggiesFinish(AgentState state, double gameTime) {
			FurnitureData.doEat(0.003f, ref state, ref gameTime);
		}
		private static void coldBeerFinish(AgentState state, double gameTime) {
			FurnitureData.doEat(0.003f, ref state, ref gameTime);
		}

		private static float grillWeight(AgentState state) {
			// All three attributes at 1 give 0.1 + 0.9 = 1.0. All three at 0.5 give 0.1 + 0.45 =
			// 0.55.
			return 0.1f + (state.atr_desire + state.atr_clean + state.atr_active) * 0.3f;
		}






		private static string japaneseFoodName(AgentState state) {
			return "eating some japanese food";
		}
		private static string mashedPotatoesName(AgentState state) {
			return "eating mashed potatoes";
		}
		private static string chineseFoodName(AgentState state) {
			return "eating authentic chinese food";
		}
		private static string strawberryCakeName(AgentState state) {
			return "eating strawberry cake";
		}

		private static float japaneseFoodScore(AgentState state) {
			return FurnitureData.calcEat(ref state) / 4.0f;
		}
		private static float mashedPotatoesScore(AgentState state) {
			return FurnitureData.calcEat(ref state) / 4.0f;
		}
		private static float chineseFoodScore(AgentState state) {
			return FurnitureData.calcEat(ref state) / 4.0f;
		}
		private static float strawberryCakeScore(AgentState state) {
			return FurnitureData.calcEat(ref state) / 4.0f;
		}

		private static void japaneseFoodEffect(AgentState state) {
			// All four dishes use 0.006 × desire, so desire 0.5 passes 0.003. This is twice the
			// fruit basket's factor.
			float k = 0.006f * state.atr_desire;
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(k, ref state);
		}
		private static void mashedPotatoesEffect(AgentState state) {
			float k = 0.006f * state.atr_desire;
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(k, ref state);
		}
		private static void chineseFoodEffect(AgentState state) {
			float k = 0.006f * state.atr_desire;
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(k, ref state);
		}
		private static void strawberryCakeEffect(AgentState state) {
			float k = 0.006f * state.atr_desire;
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(k, ref state);
		}

		private static void japaneseFoodFinish(AgentState state, double gameTime) {
			FurnitureData.doEat(0.004f, ref state, ref gameTime);
		}
		private static void mashedPotatoesFinish(AgentState state, double gameTime) {
			FurnitureData.doEat(0.004f, ref state, ref gameTime);
		}
		private static void chineseFoodFinish(AgentState state, double gameTime) {
			FurnitureData.doEat(0.004f, ref state, ref gameTime);
		}
		private static void strawberryCakeFinish(AgentState state, double gameTime) {
			FurnitureData.doEat(0.004f, ref state, ref gameTime);
		}

		private static float fineKitchenWeight(AgentState state) {
			// The range is 0.3 to 1.0. Clean 1.0 and desire 0 give 0.7.
			return 0.3f + state.atr_desire * 0.3f + state.atr_clean * 0.4f;
		}





		private static string goldenAppleName(AgentState state) {
			return "eating a golden apple";
		}
		private static string ambrosiaName(AgentState state) {
			return "eating ambrosia";
		}
		private static string drumstickName(AgentState state) {
			return "chewing on a gigantic drumstick";
		}

		private static float goldenAppleScore(AgentState state) {
			return FurnitureData.calcEat(ref state) / 3.0f;
		}
		private static float ambrosiaScore(AgentState state) {
			return FurnitureData.calcEat(ref state) / 3.0f;
		}
		private static float drumstickScore(AgentState state) {
			return FurnitureData.calcEat(ref state) / 3.0f;
		}

		private static void goldenAppleEffect(AgentState state) {
			// The factor 0.01 × desire is the largest eating effect in this file; desire 0.5
			// passes 0.005.
			float k = 0.01f * state.atr_desire;
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(k, ref state);
		}
		private static void ambrosiaEffect(AgentState state) {
			float k = 0.01f * state.atr_desire;
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(k, ref state);
		}
		private static void drumstickEffect(AgentState state) {
			float k = 0.01f * state.atr_desire;
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(k, ref state);
		}

		private static void goldenAppleFinish(AgentState state, double gameTime) {
			FurnitureData.doEat(0.01f, ref state, ref gameTime);
		}
		private static void ambrosiaFinish(AgentState state, double gameTime) {
			FurnitureData.doEat(0.01f, ref state, ref gameTime);
		}
		private static void drumstickFinish(AgentState state, double gameTime) {
			FurnitureData.doEat(0.01f, ref state, ref gameTime);
		}

		private static float goldenFeastWeight(AgentState state) {
			// The range is 0.2 to 1.0. Desire 0.5 and playful 1.0 give 0.2 + 0.15 + 0.5 = 0.85.
			return 0.2f + state.atr_desire * 0.3f + state.atr_playful * 0.5f;
		}





		//	洗
		private static string cleanupName(AgentState state) {
			return "cleaning at the washstand";
		}
		private static float cleanupScore(AgentState state) {
			// The score grows linearly with cleanliness, with no FurnitureData call. atr_clean 0.5
			// gives 300 and atr_clean 1.0 gives 600.
			return 600f * state.atr_clean;
		}
		private static void cleanupEffect(AgentState state) {
			// The sign flips at atr_clean 0.8. Clean 1.0 makes w 0.001, so -0.001 is passed. Clean
			// 0.5 makes w -0.0015, so +0.0015 is passed. Clean exactly 0.8 passes 0.
			float w = 0.005f * (state.atr_clean - 0.8f);
			Maison.MyGameData.mansion.rooms[state.roomNum].calkManzoku(-w);
		}











	}

}
