/*
 * Serializable choices for bloom screen blending and lens flare style.
 */
using System;

[Serializable]
public enum BloomScreenBlendMode {
	Screen = 0,
	Add = 1,
}

[Serializable]
public enum LensflareStyle34 {
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}
