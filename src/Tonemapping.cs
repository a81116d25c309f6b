/*
 * Serializable tweak mode and a three-state HDR bloom setting: Auto, On, Off.
 */
using UnityEngine;
using System;

[Serializable]
public enum TweakMode34 {
	Basic = 0,
	Complex = 1,
}

[Serializable]
public enum HDRBloomMode {
	Auto = 0,
	On = 1,
	Off = 2,
}
