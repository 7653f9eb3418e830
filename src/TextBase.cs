/*
 * Base for text tables: keeps the last looked-up string for GetReturnString.
 */
using UnityEngine;

public class TextBase : MonoBehaviour {
	protected string returnString;
	
	public string GetReturnString {
		get { 
			return returnString;
		}
	}
}
