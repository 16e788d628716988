// Stand-in helper for the mobile platform plug-ins: runs a plug-in's answer at the start of the next engine frame,
// as a native plug-in's callback arrives after the call that asked for it. An answer still pending when the engine is
// reset (tests) is dropped.
using System;
using UnityEngine;

static class NextFrame
{
	public static void Post(Action answer)
	{
		int posted = Time.frameCount;
		Action once = null;
		once = () =>
		{
			EngineLoop.BeforeFrame -= once;
			if (Time.frameCount < posted) return;
			try { answer(); }
			catch (Exception e) { Debug.LogError(e.ToString()); }
		};
		EngineLoop.BeforeFrame += once;
	}
}
