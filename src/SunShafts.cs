/*
 * Serializable sun shaft resolution levels and screen blend mode choices.
 */
using UnityEngine;
using System;

[Serializable]
public enum SunShaftsResolution {
	Low = 0,
	Normal = 1,
	High = 2,
}

[Serializable]
public enum ShaftsScreenBlendMode {
	Screen = 0,
	Add = 1,
}
