// Stand-in for the Android in-app billing plug-in (IABAndroid and IABAndroidManager). It answers
// unpaid: a purchase never succeeds unless a test's own call to AnswerPaid has set it to answer paid.
using System;

public static class IABAndroid
{
    internal static bool paid;

    public static void init(string publicKey)
    {
    }

    public static void purchaseProduct(string productId)
    {
        if (paid)
            IABAndroidManager.Succeed(productId);
    }

    // For tests only: from now on each purchase succeeds.
    public static void AnswerPaid()
    {
        paid = true;
    }
}

public static class IABAndroidManager
{
    public static event Action<string> purchaseSucceededEvent;

    internal static void Succeed(string productId)
    {
        if (purchaseSucceededEvent != null)
            purchaseSucceededEvent(productId);
    }

    internal static void Reset()
    {
        purchaseSucceededEvent = null;
    }
}
