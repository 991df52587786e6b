/*
 * Polls network reachability every checkInterval seconds, starting 0.1 seconds after Start, and
 * stores it in PlayerPrefs as InternetConnection, 1 for reachable and 0 for not.
 */
using UnityEngine;

public class CheckInternetConnection : MonoBehaviour {


public NetworkReachability  internetReachability;
	
public int checkInterval;

public CheckInternetConnection(){
	checkInterval = 3;
}
	
	
// Use this for initialization
public virtual void  Start (){
	InvokeRepeating("CheckInternet",0.1f,checkInterval);

}

public virtual void  CheckInternet (){	

		internetReachability = Application.internetReachability;
		Debug.Log("Network: " + internetReachability);

	// The enum is compared by name; both reachable kinds map to 1.
	if(internetReachability.ToString() == "NotReachable"){
		
		PlayerPrefs.SetInt("InternetConnection", 0);

	}
	else if(internetReachability.ToString() == "ReachableViaCarrierDataNetwork"||internetReachability.ToString() == "ReachableViaLocalAreaNetwork"){
 	
		PlayerPrefs.SetInt("InternetConnection", 1);
	}

}

}
