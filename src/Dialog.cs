/*
 * Talk panel with speaker icons. Init sets the continue label and hides the panel and all three
 * icons. SetPhrase switches between the hero and pawn icons and reads the line from the dialog
 * table. SetPhraseHomeless does the same with the homeless icon but reads from the main table.
 */
using UnityEngine;
using TMPro;

public class Dialog : MonoBehaviour
{
	public GameObject iconHero;
    public GameObject iconPawn;
    public GameObject iconHomeless;
	public TextMeshProUGUI text;
	public TextMeshProUGUI textContinue;
	
    public void Init(){
		textContinue.text = Singleton<TorvotoTranslate>.use.gMain(139);
		gameObject.SetActive(false);
		iconHomeless.SetActive(false);
		iconPawn.SetActive(false);
		iconHero.SetActive(false);
    }

    /// <summary>
    /// The homeless icon is not touched here, so it keeps whatever state it had before.
    /// </summary>
    public void SetPhrase(int n, bool isHero){
		if(isHero){
				iconHero.SetActive(true);
				iconPawn.SetActive(false);
			}else{
				iconHero.SetActive(false);
				iconPawn.SetActive(true);
			}
		text.text = Singleton<TorvotoTranslate>.use.gDialog(n);
    }
	
	public void SetPhraseHomeless(int n, bool isHero){
		if(isHero){
				iconHero.SetActive(true);
				iconHomeless.SetActive(false);
			}else{
				iconHero.SetActive(false);
				iconHomeless.SetActive(true);
			}
		text.text = Singleton<TorvotoTranslate>.use.gMain(n);
    }
}
