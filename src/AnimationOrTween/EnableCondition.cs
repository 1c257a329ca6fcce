using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Determines what should happen when a tween finishes.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing			 = 0,
		EnableThenPlay		 = 1,
		IgnoreDisabledState	 = 2
	}
}
