// Stand-in for the analytics plugin: each event hit is logged.
using UnityEngine;

public class Analytics
{
	public static Analytics gua = new Analytics();

	public void sendEventHit(string category, string action) => Debug.Log("Analytics: " + category + " " + action);
}
