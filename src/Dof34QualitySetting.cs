/*
 * Serializable depth-of-field quality: background only, or background and foreground.
 */
using System; 
using UnityEngine;

[Serializable]
public enum Dof34QualitySetting {
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
	
}
