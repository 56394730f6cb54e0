/*
 * A dictionary whose string keys compare under the current culture with case ignored, so "Key" and
 * "KEY" are the same entry.
 */
using Cymetra;
using System;

namespace Cymetra
{
	public class SerializableDictionaryWithCaseInsensitiveStringKey<TValue> : SerializableDictionary<string, TValue>
	{
		public SerializableDictionaryWithCaseInsensitiveStringKey() : base (StringComparer.CurrentCultureIgnoreCase)
		{
		}
	}
}
