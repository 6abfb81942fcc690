/*
 * Enums for animation or tween playback: which input event triggers it, which way it plays, and
 * whether the target is enabled before or disabled after.
 */
using UnityEngine;


namespace AnimationOrTween
{
	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
	
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}

	public enum Direction
	{
		/// <summary>
		/// The values are signed so that a direction can be read as a play sign: -1 backward, +1
		/// forward.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		
			DoNotDisable = 0,
		
			DisableAfterForward = 1,
	}
	
	public enum EnableCondition
	{
		
			DoNothing = 0,
			EnableThenPlay = 1,
	
	}
}
