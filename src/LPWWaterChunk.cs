using UnityEngine;

	public class LPWWaterChunk : MonoBehaviour {

	
	}
