using System;
using System.Collections.Generic;

namespace VelteVik.Common
{
	/// <summary>
	/// One in-memory cache for the program: values by group and key, each kept until its expiry.
	/// </summary>
	public sealed class CacheStore
	{
		private static readonly CacheStore _instance = new CacheStore();

		private readonly Dictionary<string, KeyValuePair<object, DateTime>> _items = new Dictionary<string, KeyValuePair<object, DateTime>>();

		public static CacheStore GetInstance()
		{
			return _instance;
		}

		public object Get(string group, string key)
		{
			lock (_items)
			{
				KeyValuePair<object, DateTime> item;
				if (!_items.TryGetValue(group + "\n" + key, out item))
					return null;
				if (item.Value >= DateTime.Now)
					return item.Key;
				_items.Remove(group + "\n" + key);
				return null;
			}
		}

		public void Set(string group, string key, object value)
		{
			Set(group, key, value, DateTime.MaxValue);
		}

		public void Set(string group, string key, object value, DateTime expires)
		{
			lock (_items)
				_items[group + "\n" + key] = new KeyValuePair<object, DateTime>(value, expires);
		}

		public void Add(string group, string key, object value, DateTime expires) { Set(group, key, value, expires); }

		public static CacheStore cnb() { return GetInstance(); }

		public object cnc(string group, string key) { return Get(group, key); }

		public void cnb(string group, string key, object value, DateTime expires) { Set(group, key, value, expires); }
	}
}
