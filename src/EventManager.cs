/*
 * Acts as a static broadcast hub: the instance methods raise the three click events and
 * CallLanguageChange raises the language event. Each raise is skipped when no handler is
 * subscribed, since invoking a null event would throw.
 */
using UnityEngine;

public class EventManager : MonoBehaviour {

	public delegate void ClickAction ();
	public static event ClickAction InvClosed;
	public static event ClickAction RaidAvailable;
	public static event ClickAction RaidNotAvailable;

	public delegate void LanguageChange ();
	public static event LanguageChange HandleLanguageChange;

	public void invMenuClosed(){
		if (InvClosed != null) {
			InvClosed ();
		}
	}

	public void raidAvailable(){
		if (RaidAvailable != null) {
			RaidAvailable ();
		}
	}

	public void raidNotAvailable(){
		if (RaidNotAvailable != null) {
			RaidNotAvailable ();
		}
	}
		
	public static void CallLanguageChange(){
		if (HandleLanguageChange != null) {
			HandleLanguageChange ();
		}
	}
}
