// Stand-in for 2D Toolkit (tk2d): the sprite, its animator and the button, holding only their
// state. Nothing is drawn; the host presses a button by sending its message.
using UnityEngine;

public class tk2dSprite : Component
{
    public Color color = new Color(1f, 1f, 1f, 1f);
    public string spriteName { get; private set; }

    public void SetSprite(string name)
    {
        spriteName = name;
    }
}

public class tk2dSpriteAnimator : Component
{
    public bool Playing { get; private set; }
    public bool Paused { get; private set; }

    public void Play()
    {
        Playing = true;
        Paused = false;
    }

    public void Pause() => Paused = true;
    public void Resume() => Paused = false;

    public void Stop()
    {
        Playing = false;
        Paused = false;
    }
}

public class tk2dButton : Behaviour
{
}
