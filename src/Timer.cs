using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	public GameObject text;
	public GameCompleteScript gamecompscript;


	/// <summary>
	/// Starts at 9:59 and counts down.
	/// </summary>
	public float sec = 59;
	public int min = 9;

	// Use this for initialization
	void Start () {

		sec = 59;

		min = 9;

	}

	void SetTime(int n)
	{
		Debug.Log ("second before : " + sec);

		// Adds n seconds, carrying into minutes at 60. With sec 50 and n 20, min rises by 1 and sec
		// becomes 10.
		if (sec + n >= 60) {

			min = min + 1;

			sec = n + sec - 60;
				}
		else
		{
			sec = sec + n;
		}

		Debug.Log ("second after : " + sec);
	}

	// Update is called once per frame
	void Update () {

		// Called every frame while at 00:00, so TimeUp runs repeatedly and nothing stops the loop
		// here.
		if (min == 0 && (int)(sec) == 0) {

			Debug.Log("up");

			gamecompscript.TimeUp();

				}

	if (sec > 0) {

		sec = sec - Time.deltaTime;
		}
		

		
		// Once sec runs below 0, a minute is borrowed and carried as 60 seconds.
		if (sec < 0 && min > 0) {
			
			min = min - 1;
			
			sec = sec + 60;
			
		}
		
		if(min > 0 )
		{
			if(sec < 10)
			{
				// The single leading 0 assumes min is below 10.
				text.GetComponent<Text> ().text = "0"+min+":0" + ((int)sec).ToString();
			}
			else
			{
				text.GetComponent<Text> ().text = "0"+min+":" + ((int)sec).ToString();
			}
		}
		else if(min == 0)
		{
			if(sec < 10)
			{
				text.GetComponent<Text> ().text = "00:0" + ((int)sec).ToString();
			}
			else
			{
				text.GetComponent<Text> ().text = "00:" + ((int)sec).ToString();
			}
		}

		

		

		
	}

	IEnumerator StopShowScore(Image img)
	{
		yield return new WaitForSeconds (4);

		img.enabled = false;
	}

}
