// Stand-in for the Unity IAP store (UnityEngine.Purchasing), shaped by CShopPanel's calls only:
// every purchase answers unpaid, unless a test's own call (PayNextForTests) makes the next one pay.
// Not the real SDK: nothing is sold.
using System;

namespace UnityEngine.Purchasing
{
    public static class Store
    {
        private static bool s_bPayNext;

        // Answers at once whether the product was paid for.
        public static void InitiatePurchase(string productId, Action<bool> onPaid)
        {
            bool bPaid = s_bPayNext;
            s_bPayNext = false;
            onPaid(bPaid);
        }

        // Test hook: the next purchase is paid.
        public static void PayNextForTests()
        {
            s_bPayNext = true;
        }
    }
}
