/*
 * Defines SQLite open flags as bits that combine with |, for example ReadWrite|Create = 6.
 */
using System;
using System.Linq.Expressions;
using Sqlite3DatabaseHandle = System.IntPtr;
using Sqlite3Statement = System.IntPtr;


namespace Cymetra.SQLite
{
	[Flags]
	public enum SQLiteOpenFlags
	{
		ReadOnly = 1, 
		ReadWrite = 2, 
		Create = 4,
		NoMutex = 0x00008000,
		FullMutex = 0x00010000,
		SharedCache = 0x00020000,
		PrivateCache = 0x00040000,
		ProtectionComplete            = 0x00100000,
		ProtectionCompleteUnlessOpen  = 0x00200000,
		/// <summary>
		/// This value, 0x00300000, equals ProtectionComplete|ProtectionCompleteUnlessOpen, so a bit
		/// test for either of those also matches it.
		/// </summary>
		ProtectionCompleteUntilFirstUserAuthentication = 0x00300000,
		ProtectionNone                = 0x00400000,
	}
}
