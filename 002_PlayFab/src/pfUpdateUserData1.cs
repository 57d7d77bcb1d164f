/*
 * Writes one to four inspector-set key/value pairs to the logged-in player's PlayFab user data,
 * then records the outcome in actCon. Each pfSetUserDataN sends keys ke1 through keN with the
 * matching daN values, and all four share one pair of callbacks.
 */
using UnityEngine;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;

public class pfUpdateUserData1 : MonoBehaviour {
	/// <summary>
	/// Outcome flag: 1 after a success, 2 after an error. No send method resets it, so it keeps the
	/// last result until the next callback runs.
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
	
	
	
	
	/// <summary>
	/// Applied to every key in a request; all pairs in one call share this permission.
	/// </summary>
	public UserDataPermission pfDataPermission;
	
	void pfSetUserData1 () {
		var request = new UpdateUserDataRequest {
			Permission = pfDataPermission,
			Data = new Dictionary<string, string> {
				{ke1, da1}
			}
		};
		PlayFabClientAPI.UpdateUserData(request, Callback, ErrorCallback);
	}
	void pfSetUserData2 () {
		var request = new UpdateUserDataRequest {
			Permission = pfDataPermission,
			Data = new Dictionary<string, string> {
				{ke1, da1},
				{ke2, da2}
			}
		};
		PlayFabClientAPI.UpdateUserData(request, Callback, ErrorCallback);
	}
	/// <summary>
	/// The collection initializer calls Dictionary.Add, so if any two of ke1, ke2 and ke3 are
	/// equal, ArgumentException is thrown before the request is sent.
	/// </summary>
	void pfSetUserData3 () {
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
	void pfSetUserData4 () {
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
	private void ErrorCallback (PlayFabError error) {
		Debug.LogError("Error Update PlayerData");
		Debug.LogError(error);
		actCon = 2;
	}
}
