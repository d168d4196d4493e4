// Stand-in for the app store's billing service that sells the diamond packs. No store is reached:
// every purchase is answered unpaid, so the pack button's failure callback runs. Only a test's own
// call to Store.AnswerNextPaid makes the next purchase answer paid.
using System;

namespace Billing
{
    public static class Store
    {
        static int paidAnswers;

        /// <summary>For tests only: the next purchase is answered paid.</summary>
        public static void AnswerNextPaid() { paidAnswers++; }

        internal static bool Purchase(string productId)
        {
            if (paidAnswers == 0) return false;
            paidAnswers--;
            return true;
        }
    }

    /// <summary>A diamond pack's buy button: asks the store, then calls back with the pack's amount.</summary>
    public class PurchaseButton : UnityEngine.MonoBehaviour
    {
        public string productId;
        public int amount;
        public Action<int> onPurchaseComplete;
        public Action onPurchaseFailed;

        public void Buy()
        {
            if (Store.Purchase(productId)) onPurchaseComplete?.Invoke(amount);
            else onPurchaseFailed?.Invoke();
        }
    }
}
