/*
 * Wraps a Java games API method object for a result type R, either adopting an existing native
 * pointer or creating the Java class from a client.
 */
using System;
namespace Com.Google.Android.Gms.Games
{
	public class Games_BaseGamesApiMethodImpl<R> : global::Google.Developers.JavaObjWrapper where R : Com.Google.Android.Gms.Common.Api.Result
	{
		public Games_BaseGamesApiMethodImpl(global::System.IntPtr ptr) : base(ptr) {}
		private const global::System.String CLASS_NAME = "com/google/android/gms/games/Games$BaseGamesApiMethodImpl";
		public Games_BaseGamesApiMethodImpl(global::Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1) { CreateInstance(CLASS_NAME, new object[]{arg_GoogleApiClient_1}); }
	}
}
