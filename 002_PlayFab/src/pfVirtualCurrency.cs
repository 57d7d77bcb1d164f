/*
 * Fetches the player's inventory and copies the balances of up to four named virtual currencies,
 * vc1 to vc4, into ge1 to ge4. actCon is set to 1 on success or 2 on error.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

public class pfVirtualCurrency : MonoBehaviour {

	public string vc1;
	public string vc2;
	public string vc3;
	public string vc4;
	
	public int ge1;
	public int ge2;
	public int ge3;
	public int ge4;	
	
	
	public string kk;
	public int actCon;
	
	void getVC () {

		var request = new GetUserInventoryRequest();
		PlayFabClientAPI.GetUserInventory(request, Callback, ErrorCallback);

	}
	void Callback (GetUserInventoryResult result) {
		// Each returned code is checked against all four names, so a name repeated in two slots
		// fills both. A name missing from the result leaves its ge value unchanged.
		foreach (var eachItem in result.VirtualCurrency) {
			Debug.Log("    " + eachItem.Key + " == " + eachItem.Value);
			kk = eachItem.Key;
			
			if (vc1 == kk){
				ge1 = eachItem.Value;
			}
			if (vc2 == kk){
				ge2 = eachItem.Value;
			}
			if (vc3 == kk){
				ge3 = eachItem.Value;
			}
			if (vc4 == kk){
				ge4 = eachItem.Value;
			}			
		}
		
		Debug.Log("Get VirtualCurrency Ok");
		actCon = 1;
	}
	void ErrorCallback (PlayFabError error) {
		Debug.LogError("Error Get VirtualCurrency");
		Debug.LogError(error);
		actCon = 2;
	}


}
