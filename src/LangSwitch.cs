/*
 * Flips the stored LangTR flag on click and sets the icon sprite to match. Start shows the current
 * value, and an unset flag counts as true.
 */
using UnityEngine;

public class LangSwitch : MonoBehaviour {

	public GameObject Icon;

	void Start () {
		ControlLang();
	}
	
	void OnClick(){
		
		if(CryptoPlayerPrefsX.GetBool("LangTR",true)){
			Icon.transform.GetComponent<UISprite>().spriteName = "langen";
			CryptoPlayerPrefsX.SetBool("LangTR",false);
		}
		else{
			Icon.transform.GetComponent<UISprite>().spriteName = "langtr";
			CryptoPlayerPrefsX.SetBool("LangTR",true);
		}
		
	}
	
	void ControlLang(){
		if(CryptoPlayerPrefsX.GetBool("LangTR",true)){
			Icon.transform.GetComponent<UISprite>().spriteName = "langtr";
		}
		else{
			Icon.transform.GetComponent<UISprite>().spriteName = "langen";
		}
	}
	
}
