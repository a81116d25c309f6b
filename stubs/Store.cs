// Stand-in for the app store's in-app billing: it never charges anyone, so every purchase is answered unpaid.
// Only a test of this project can make it pay (paysForTests is internal, seen by the Tests assembly alone).
using System;

public static class InAppStore
{
	internal static bool paysForTests;

	public static void Purchase(string sku, Action<string, bool> answer)
	{
		bool paid = paysForTests;
		UnityEngine.Engine.Print("store: " + sku + (paid ? " paid" : " unpaid"));
		answer(sku, paid);
	}
}
