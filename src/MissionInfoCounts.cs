/*
 * Holds each mission's total stealable money and item value and compares them with what was
 * stolen. initInfo must run first to fill the tables. RefreshCounts zeroes the stolen amounts for
 * the current mission, while CountResults loads them from saves. The fraction and percent getters
 * then read the totals set by whichever of those two ran last.
 */
using UnityEngine;

public class MissionInfoCounts {
	/// <summary>
	/// Both arrays are indexed by mission number minus one and have 13 entries, so Main.missionID
	/// must be between 1 and 13. Each entry in things is the sum of the ThingBase prices for that
	/// mission's items.
	/// </summary>
	private int[] things;
	private int[] money;
	private float overallThings;
	private float overallMoney;
	public float stolenThings;
	public float stolenMoney;

	public void initInfo(){
		ThingBase thingsBase = new ThingBase();
		money = new int[13];
		things = new int[13];

		money[0] = 500;
		things[0] = thingsBase.GetPrice(2);//2 нотбук
		things[0]+= thingsBase.GetPrice(3);//3 микроволновка
		things[0]+= thingsBase.GetPrice(4);//4 телек
		things[0]+= thingsBase.GetPrice(7);//7 видеомагнитофон
		things[0]+= thingsBase.GetPrice(9);//9 радио
		things[0]+= thingsBase.GetPrice(11);//11 стереосистема
		things[0]+= thingsBase.GetPrice(12);//12 электромясорубка
		things[0]+= thingsBase.GetPrice(14);//14 DVD
		things[0]+= thingsBase.GetPrice(15);//15 компьютер
		things[0]+= thingsBase.GetPrice(16);//16 принтер
		things[0]+= thingsBase.GetPrice(20);//20 Ахем. Яисно дело
		things[0]+= thingsBase.GetPrice(24);//24 стиральник
		things[0]+= thingsBase.GetPrice(25);//25 плеер
		things[0]+= thingsBase.GetPrice(26);//26 тостер
		things[0]+= thingsBase.GetPrice(28);//28 джойстик
		things[0]+= thingsBase.GetPrice(29);//29 айфон

		money[1] = 3000;
		// For example, mission 2's items total 20 + 1500 + 4000 = 5520.
		things[1] = thingsBase.GetPrice(60);
		things[1]+= thingsBase.GetPrice(61);
		things[1]+= thingsBase.GetPrice(62);

		money[2] = 5000;
		things[2] = thingsBase.GetPrice(30);
		things[2]+= thingsBase.GetPrice(32);

		money[3] = 22300;
		things[3] = thingsBase.GetPrice(57);
		things[3]+= thingsBase.GetPrice(58);
		things[3]+= thingsBase.GetPrice(59);

		money[4] = 4500;
		things[4] = thingsBase.GetPrice(52);
		things[4]+= thingsBase.GetPrice(53);
		things[4]+= thingsBase.GetPrice(54);
		things[4]+= thingsBase.GetPrice(56);

		money[5] = 25000;
		things[5] = thingsBase.GetPrice(66);
		things[5]+= thingsBase.GetPrice(67);
		things[5]+= thingsBase.GetPrice(68);
		things[5]+= thingsBase.GetPrice(69);
		things[5]+= thingsBase.GetPrice(70);
		things[5]+= thingsBase.GetPrice(71);
		things[5]+= thingsBase.GetPrice(72);
		things[5]+= thingsBase.GetPrice(73);

		money[6] = 14000;
		things[6] = thingsBase.GetPrice(49);
		things[6]+= thingsBase.GetPrice(50);
		things[6]+= thingsBase.GetPrice(51);

		money[7] = 7200;
		things[7] = thingsBase.GetPrice(93);
		things[7]+= thingsBase.GetPrice(94);

		money[8] = 70800;
		things[8] = thingsBase.GetPrice(34);
		things[8]+= thingsBase.GetPrice(35);
		things[8]+= thingsBase.GetPrice(38);
		things[8]+= thingsBase.GetPrice(39);
		things[8]+= thingsBase.GetPrice(40);
		things[8]+= thingsBase.GetPrice(42);
		things[8]+= thingsBase.GetPrice(43);
		things[8]+= thingsBase.GetPrice(44);
		things[8]+= thingsBase.GetPrice(45);
		things[8]+= thingsBase.GetPrice(46);
		things[8]+= thingsBase.GetPrice(47);

		money[9] = 150000;
		things[9] = thingsBase.GetPrice(89);
		things[9]+= thingsBase.GetPrice(90);

		money[10] = 100;
		things[10] = thingsBase.GetPrice(75);
		things[10]+= thingsBase.GetPrice(76);
		things[10]+= thingsBase.GetPrice(77);
		things[10]+= thingsBase.GetPrice(78);
		things[10]+= thingsBase.GetPrice(79);

		money[11] = 200000;
		things[11] = thingsBase.GetPrice(95);
		things[11]+= thingsBase.GetPrice(96);
		things[11]+= thingsBase.GetPrice(97);

		money[12] = 5000;
		things[12] = thingsBase.GetPrice(81);
		things[12]+= thingsBase.GetPrice(82);
		things[12]+= thingsBase.GetPrice(83);
		things[12]+= thingsBase.GetPrice(84);
		things[12]+= thingsBase.GetPrice(85);
		things[12]+= thingsBase.GetPrice(87);
		// A fixed amount added to this mission's item total on top of the listed prices.
		things[12]+= 400000;
	}

	public void RefreshCounts(){
		stolenThings = 0;
		stolenMoney = 0;
		overallThings = things[Main.missionID - 1];
		overallMoney = money[Main.missionID - 1];
	}

	public void CountResults(){
		overallThings = things[Main.missionID - 1];
		// Stolen amounts are read from saves keyed by mission number, for example "things3" and
		// "money3" for mission 3.
		stolenThings = Singleton<Saves>.use.save("things" + Main.missionID.ToString());
		overallMoney = money[Main.missionID - 1];
		stolenMoney = Singleton<Saves>.use.save("money" + Main.missionID.ToString());
	}

    public float GetMoneyFraction(){
		// When a mission has nothing of this kind to steal, the fraction counts as complete and
		// returns 1.
		if(overallMoney>0){
			return stolenMoney/overallMoney;
		}
		return 1f;
	}

	public float GetThingsFraction(){
		if(overallThings>0){
			return stolenThings/overallThings;
		}
		return 1f;
	}


	public string GetPercentOffMoney(){
		if(overallMoney>0){
			// The percentage is floored to a whole number, but any nonzero amount shows at least
			// 1%. For example, 10 of 5000 gives 0.2, which floors to 0 and is shown as 1%.
			float n = UnityEngine.Mathf.FloorToInt(100f*(stolenMoney/overallMoney) );
			if((n<=0)&&(stolenMoney>0)){
				n = 1f;
			}
			return n.ToString()+"%";
		} else {
			// A mission with no money to steal reports it as fully taken.
			return "100%";
		}
	}

	public string GetPercentOffThings(){
		if(overallThings>0){
			
			// Uses the same rule as money. For example, 50 of 5520 gives about 0.9, which floors
			// to 0 and is raised to 1%.
			float n = UnityEngine.Mathf.FloorToInt(100f*(stolenThings/overallThings) );
			if((n<=0)&&(stolenThings>0)){
				n = 1f;
			}
			return n.ToString()+"%";
		} else {
			return "100%";
		}
	}
}
