/*
 * Restarts a TweenColor from its beginning and plays it forward, optionally setting new from and
 * to colors first.
 */
using UnityEngine;

public static class TweenColorExt 
{

	public static void FadeTo(this TweenColor fadeSprite, Color fadeFrom, Color fadeTo)
	{
		fadeSprite.to = fadeTo;
		fadeSprite.from = fadeFrom;

		fadeSprite.ResetToBeginning();

		fadeSprite.Play(true);
	}	

	public static void Fade(this TweenColor fadeSprite)
	{		
		fadeSprite.ResetToBeginning();
		fadeSprite.Play(true);	
	}	
}
