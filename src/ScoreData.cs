/*
 * Serializable score record that defaults to an empty name, today's date as
 * day-month-two-digit-year, and local set to true.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class ScoreData 
{
	public int points;
	public string name = string.Empty;
	public string date = System.DateTime.Today.ToString("dd-MM-yy");
	public string fbId = string.Empty;
	public bool local = true; 
	}
