using System;

public sealed partial class LogStamp
{
	/// <summary>Starts the clock.</summary>
	private void abe()
	{
		this._Time = DateTime.Now;
	}
}
