/*
 * Serializable depth-of-field resolution and blurriness levels, each with an explicit value.
 */
using System;
using UnityEngine;

[Serializable]
public enum DofResolution {
	High = 2,
	Medium = 3,
	Low = 4,
}

[Serializable]
public enum DofBlurriness {
	Low = 1,
	High = 2,
	VeryHigh = 4,
}
