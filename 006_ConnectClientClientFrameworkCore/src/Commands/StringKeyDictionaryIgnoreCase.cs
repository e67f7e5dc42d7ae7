/*
 * String-keyed dictionary comparing keys ordinally ignoring case, so "Key" and "KEY" collide.
 */
namespace Connect.Client.ClientFramework.Core.Commands
{
	using System;
	using System.Collections.Generic;

	class StringKeyDictionaryIgnoreCase<TValue> : Dictionary<string, TValue>
	{
		internal StringKeyDictionaryIgnoreCase() : base(StringComparer.OrdinalIgnoreCase) { }
	}
}
