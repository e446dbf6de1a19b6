// Stand-in for the Spine runtime: the animation set, then those queued after it.
using System.Collections.Generic;

namespace Spine.Unity;

public class SkeletonAnimation : UnityEngine.MonoBehaviour { public AnimationState state = new(); }

public class AnimationState
{
    public List<string> animations = new();
    public void SetAnimation(int track, string name, bool loop) => animations = new() { name };
    public void AddAnimation(int track, string name, bool loop, float delay) => animations.Add(name);
}
