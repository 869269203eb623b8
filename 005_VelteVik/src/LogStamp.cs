using System;

public sealed partial class LogStamp
{
	private string _Text = string.Empty;

	private DateTime _Time = DateTime.MinValue;

	public LogStamp()
	{
		this.abe();
	}
}
