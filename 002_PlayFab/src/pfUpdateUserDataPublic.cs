/*
 * Sends one to four key/value pairs from inspector fields to the player's PlayFab user data and
 * stores the result in actCon. pfSetUserDataPuN sends ke1 through keN with the matching daN
 * values. The permission comes from pfDataPermission, not from the class name.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using System.Collections.Generic;


public class pfUpdateUserDataPublic : MonoBehaviour {
	/// <summary>
	/// Outcome flag set only by the callbacks: 1 after a success, 2 after an error. It is not
	/// cleared when a new request starts.
	/// </summary>
	public int actCon;
	public string ke1;
	public string ke2;
	public string ke3;
	public string ke4;
	
	public string da1;
	public string da2;
	public string da3;
	public string da4;
	
	
	
	
	public UserDataPermission pfDataPermission;
	
	void pfSetUserDataPu1 () {
		var request = new UpdateUserDataRequest {
			Permission = pfDataPermission,
			Data = new Dictionary<string, string> {
				{ke1, da1}
			}
		};
		PlayFabClientAPI.UpdateUserData(request, Callback, ErrorCallback);
	}
	/// <summary>
	/// A null ke1 or ke2 makes Dictionary.Add throw ArgumentNullException, so no request is made.
	/// </summary>
	void pfSetUserDataPu2 () {
		var request = new UpdateUserDataRequest {
			Permission = pfDataPermission,
			Data = new Dictionary<string, string> {
				{ke1, da1},
				{ke2, da2}
			}
		};
		PlayFabClientAPI.UpdateUserData(request, Callback, ErrorCallback);
	}
	void pfSetUserDataPu3 () {
		var request = new UpdateUserDataRequest {
			Permission = pfDataPermission,
			Data = new Dictionary<string, string> {
				{ke1, da1},
				{ke2, da2},
				{ke3, da3}
			}
		};
		PlayFabClientAPI.UpdateUserData(request, Callback, ErrorCallback);
	}
	void pfSetUserDataPu4 () {
		var request = new UpdateUserDataRequest {
			Permission = pfDataPermission,
			Data = new Dictionary<string, string> {
				{ke1, da1},
				{ke2, da2},
				{ke3, da3},
				{ke4, da4}
			}
		};
		PlayFabClientAPI.UpdateUserData(request, Callback, ErrorCallback);
	}
	void Callback (UpdateUserDataResult result) {
		Debug.Log("Update PlayerData Ok");
		actCon = 1;
	}
	/// <summary>
	/// Logs the PlayFab error and sets the failure flag.
	/// </summary>
	private void ErrorCallback (PlayFabError error) {
		Debug.LogError("Error Update PlayerData");
		Debug.LogError(error);
		actCon = 2;
	}
}
