using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class ImageFadeInOut : MonoBehaviour
{
	public Image taphere;

	public float fadeInTime = 2.0f; 
	public float fadeOutTime = 2.0f; 

	private IEnumerator fadeIn()
	{
		// Eleven steps from alpha 0 to 1, each waiting a tenth of fadeInTime.
		for(float i=0; i<= 10;i++)
		{
			taphere.color = new Color(taphere.color.r, taphere.color.g, taphere.color.b, i/10); //set our alpha and begin a fade in
			yield return new WaitForSeconds(fadeInTime/10);
			
		}
		
		yield return new WaitForSeconds(0.2f); 
		
		// fadeIn and fadeOut start each other, so the blink runs until the object is disabled or
		// destroyed.
		StartCoroutine(fadeOut());
	}
	
	private IEnumerator fadeOut()
	{
		for(float i=10; i>=0;i--)
		{
			taphere.color = new Color(taphere.color.r, taphere.color.g, taphere.color.b, i/10); //set our alpha and begin a fade out
			yield return new WaitForSeconds(fadeOutTime/10);
			
		}
		StartCoroutine(fadeIn());
		
		
	}
	
	// Use this for initialization
	void Start () 
	{
		StartCoroutine(fadeIn());
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
}
