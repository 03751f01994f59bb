// Stand-in for the GSS in-app billing package: no store is reached. Every purchase answers
// PurchaseFailed (not paid); only a test's own call may set answersPaid.
using System;

public interface IGSSInAppPurchases
{
    void PurchaseSuccessful(string sku);
    void PurchaseFailed(string sku);
    void PurchaseCanceled(string sku);
}

public static class GSSInAppPurchases
{
    public static bool answersPaid;

    public static void PurchaseItem(string sku, IGSSInAppPurchases listener)
    {
        Console.WriteLine("Store: " + sku + (answersPaid ? " paid" : " not paid"));
        if (answersPaid) listener.PurchaseSuccessful(sku);
        else listener.PurchaseFailed(sku);
    }
}
