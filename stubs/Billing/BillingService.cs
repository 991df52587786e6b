// Stand-in for the app store's billing service: it prints each request and answers unpaid and
// not owned. Only a test's own call (through InternalsVisibleTo) can make it answer paid.
using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

namespace Billing
{
	public static class BillingService
	{
		internal static bool paid;

		/// <summary>Buys the product; true when the store answers paid.</summary>
		public static bool Purchase(string productId)
		{
			Console.WriteLine("[billing] purchase " + productId + ": " + (paid ? "paid" : "unpaid"));
			return paid;
		}

		/// <summary>True when the store says the product is owned.</summary>
		public static bool IsOwned(string productId)
		{
			Console.WriteLine("[billing] restore " + productId + ": " + (paid ? "owned" : "not owned"));
			return paid;
		}
	}
}
