/*
 * Serializable list of four edge-detection modes, valued zero through three.
 */
using System;

[Serializable]
public enum EdgeDetectMode {
	TriangleDepthNormals = 0,
	RobertsCrossDepthNormals = 1,
	SobelDepth = 2,
	SobelDepthThin = 3,
}
