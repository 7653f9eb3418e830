/// <summary>
/// Maps a device type to a fixed power value, returning 0 for type 6 and any unlisted type, and
/// looks up a title string by index.
/// </summary>
public class DeviceBase {
	private string s;
	private int i;
	private int i2;
	
	public int GetPower(int deviceType){
		if(deviceType == 1){
			return 400;
		}
		if(deviceType==2){
			return 800;
		}
		if(deviceType==3){
			return 600;
		}
		if(deviceType==4){
			return 900;
		}
		if(deviceType==5){
			return 300;
		}
		if(deviceType==7){
			return 900;
		}
		return 0;
	}

	public string Title(int n){
		return Singleton<TorvotoTranslate>.use.gMain(n);
	}
}
