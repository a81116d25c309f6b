/*
 * Serializable choice between simple and advanced color correction modes.
 */
using UnityEngine;
using System;

[Serializable]
public enum ColorCorrectionMode {
	Simple = 0,
	Advanced = 1,
}
