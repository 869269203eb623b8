using System.Collections.Generic;
using System.Threading;

/// <summary>
/// Keeps the worker threads that the program starts, by name, while they run.
/// </summary>
public static class ThreadManager
{
	private static readonly Dictionary<string, Thread> _threads = new Dictionary<string, Thread>();

	public static void ffb(Thread thread, string name)
	{
		lock (_threads)
		{
			foreach (string key in new List<string>(_threads.Keys))
				if (!_threads[key].IsAlive)
					_threads.Remove(key);
			_threads[name] = thread;
		}
	}
}
