// Stand-ins for the outside 2D Toolkit, which no registry here serves: tk2dSprite, tk2dSpriteAnimator
// and tk2dButton, with only the members that the scene scripts and the player call. There is no
// art: a sprite is its name.
using UnityEngine;

public class tk2dSprite : Component
{
    public Color color = new Color(1f, 1f, 1f, 1f);

    public string spriteName { get; private set; }

    public void SetSprite(string name) => spriteName = name;
}

public class tk2dSpriteAnimator : Component
{
    public bool Playing { get; private set; }

    public void Play() => Playing = true;

    public void Play(string clip) => Playing = true;

    public void Stop() => Playing = false;
}

/// <summary>Its enabled gates the taps on its object.</summary>
public class tk2dButton : MonoBehaviour
{
}
