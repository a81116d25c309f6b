/*
 * Bit flags: BackgroundAndForeground (0x3) equals Background ORed with Foreground (0x1 | 0x2).
 */
using UnityEngine;
using System;

[Serializable]
public enum BokehDestination {
	Background = 0x1,
	Foreground = 0x2,
	BackgroundAndForeground = 0x3,
}
