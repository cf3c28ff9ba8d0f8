// Stand-in for the store plug-in (in-app purchases): no store is reached and nothing is charged.
// Every purchase answers unpaid; only a test's own call sets paid.
using System;
using UnityEngine;

namespace Prime31
{
	public static class Store
	{
		/// <summary>For tests only: purchases answer paid.</summary>
		public static bool paid;

		public static void purchase (string productId, Action<bool> callback)
		{
			Engine.Print ("Store: " + productId + (paid ? " paid" : " unpaid"));
			callback (paid);
		}
	}
}
