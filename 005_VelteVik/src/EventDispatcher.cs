using System;
using System.Collections.Generic;
using VelteVik;

public sealed class EventDispatcher
{
	private List<Action> _Handlers = new List<Action>();

	public void Subscribe(MCMEventType eventType, Action handler)
	{
		if (eventType == MCMEventType.ApplicationExit)
		{
			this._Handlers.Add(handler);
			return;
		}
		throw new ArgumentException(StringTable.emz(-2124272723) + eventType.ToString() + StringTable.emz(-2124272826));
	}

	public void Raise(MCMEventType eventType)
	{
		List<Action> handlers = null;
		if (eventType == MCMEventType.ApplicationExit)
		{
			handlers = this._Handlers;
		}
		if (handlers == null)
		{
			throw new ArgumentException(StringTable.emz(-2124272788) + eventType.ToString() + StringTable.emz(-2124272826));
		}
		foreach (Action handler in handlers)
		{
			try
			{
				handler();
			}
			catch
			{
			}
		}
	}
}
