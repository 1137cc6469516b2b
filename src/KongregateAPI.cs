/*
 * Connects the game to the Kongregate API on the hosting web page, stores the user id, name and
 * auth token the page sends back, and can show a debug panel for submitting a stat. Awake keeps
 * the object alive across level loads and asks the page script to call OnKongregateAPILoaded on
 * the object named "KongregateAPI(Clone)". Update sets kongregateAPI_controller.api_active every
 * frame, which tells the controller not to create another copy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class KongregateAPI: MonoBehaviour
{
	public static string username = "Guest";

	public bool debugmode = true;

	public bool isKongregate;

	public int userId;

	public string gameAuthToken = string.Empty;

	public string stat = "stat";

	public int statValue;

	public virtual void OnKongregateAPILoaded (object userInfoString)
	{
		this.isKongregate = true;
		Debug.Log("ON KONG");
		// The payload must be "id|name|token": for example "7|Guest|abc" gives userId 7. A
		// non-numeric id makes int.Parse throw, and fewer than three pieces makes the indexing
		// throw.
		var userInfoParams = userInfoString.ToString().Split('|');
		this.userId = int.Parse(userInfoParams [0]);
		KongregateAPI.username = userInfoParams [1];
		this.gameAuthToken = userInfoParams [2];
	}

	public virtual void OnGUI ()
	{
		if (this.debugmode) 
		{
			if (this.isKongregate) 
			{
				GUILayout.Label("Connected!");
				GUILayout.Label("UserID: " + this.userId);
				GUILayout.Label("UserName: " + KongregateAPI.username);
				GUILayout.Label("gameAuthToken: " + this.gameAuthToken);
			}
			else 
			{
				GUILayout.Label("Not Connected");
			}
			GUILayout.BeginHorizontal();
			this.stat = GUILayout.TextField(this.stat, GUILayout.Width(100f));
			if (GUILayout.Button("-")) 
			{
				// Mathf.Max keeps the value at zero or above, so pressing "-" at 0 leaves it at 0.
				this.statValue = Mathf.Max(0, this.statValue - 1);
			}
			GUILayout.Label(string.Empty + this.statValue);
			if (GUILayout.Button("+")) 
			{
				this.statValue = this.statValue + 1;
			}
			if (GUILayout.Button("sumbit stat!")) 
			{
				Application.ExternalCall("kongregate.stats.submit", new object [] {this.stat, this.statValue});
			}
			GUILayout.EndHorizontal();
		}
	}

	public virtual void Awake ()
	{
		DontDestroyOnLoad(this);
		// The page calls back only if its support script is defined. The object name passed here
		// must match this instance's name in the scene, or the callback finds no receiver.
		Application.ExternalEval("if(typeof(kongregateUnitySupport) != 'undefined'){" + " kongregateUnitySupport.initAPI('KongregateAPI(Clone)', 'OnKongregateAPILoaded');"+ "}");
	}

	public virtual void Update ()
	{
		kongregateAPI_controller.api_active = true;
	}

	public virtual IEnumerator Main ()
	{
		yield return new WaitForSeconds(0.1f);
	}

}
