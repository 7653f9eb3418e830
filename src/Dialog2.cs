/*
 * Sets one text field from either the main translation table or the dialog table.
 */
using UnityEngine;
using TMPro;

public class Dialog2 : MonoBehaviour
{
	public TextMeshProUGUI text;

    public void SetMainPhrase(int n){
		
		text.text = Singleton<TorvotoTranslate>.use.gMain(n);
    }

    public void SetDialog(int n){
		
		text.text = Singleton<TorvotoTranslate>.use.gDialog(n);
    }
}
