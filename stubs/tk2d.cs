// Stand-in for the 2D Toolkit sprite classes. The toolkit is a renderer, not rebuilt: each class
// keeps what the scripts set, for the host to show.
using UnityEngine;

public class tk2dSprite : Component {
	public Color color = new Color (1, 1, 1, 1);
	public string spriteName;
	public void SetSprite (string name) { spriteName = name; }
}

public class tk2dTextMesh : Component {
	public string text = "";
}

public class tk2dSpriteAnimator : Component {
	public string clip;
	public void Play (string name) { clip = name; }
}

public class tk2dSpriteCollectionData : Component {
}
