namespace AnimationOrTween
{
	/// <summary>
	/// Event notification type. Set by Tween when it finishes playing to either OnFinished or OnFinishedLoop.
	/// The later is used for animations that play repeatedly, such as idle animations.
	/// </summary>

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
}
