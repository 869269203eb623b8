using System;

public sealed partial class LogStamp
{
	/// <summary>Starts the clock.</summary>
	private void abe()
	{
		this._Time = DateTime.Now;
	}

	/// <summary>Logs the text with the time since the last mark, and starts again.</summary>
	public void Mark(string text)
	{
		this._Text = text;
		VelteVik.Common.Utils.iev(text + " (" + (int)(DateTime.Now - this._Time).TotalMilliseconds + " ms)");
		this.abe();
	}

	public void Mark()
	{
		this.abe();
	}
}
