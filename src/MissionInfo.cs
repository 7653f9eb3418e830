using UnityEngine;

/// <summary>
/// Base of the screens that show a mission's title and description; planID picks the mission.
/// </summary>
public class MissionInfo : MonoBehaviour {

	protected int planID;  // Номер плана, позволяет привязывать миссию к оригинальным локациям для перевода

    protected string MissionTitleID(){
        if(planID==1){
            return "TOM";
        }
        if(planID==2){
            return "GARMENT";
        }
        if(planID==3){
            return "MEAT";
        }
        if(planID==4){
            return "CINEMA";
        }
        if(planID==5){
            return "MILK";
        }
        if(planID==6){
            return "BOOK";
        }
        if(planID==7){
            return "STORAGE";
        }
        if(planID==8){
            return "DRESS";
        }
        if(planID==9){
            return "PIZZA";
        }
        if(planID==10){
            return "PUB";
        }
        if(planID==11){
            return "DRUNK";
        }
        if(planID==12){
            return "STRIP";
        }
        if(planID==13){
            return "BIKE";
        }
        return "NONE";
    }

    protected string MissionTitle(){
        return Singleton<TorvotoTranslate>.use.gMain(planID);
    }

    protected string MissionDes(){
        return Singleton<TorvotoTranslate>.use.gMain(planID + 121);
    }
}
