// Stand-in for the phone's wallet (Microsoft.Phone.Wallet): the items live in memory for the run.
// Tasks that the code awaits come back completed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace Microsoft.Phone.Wallet
{
    public class CustomWalletProperty
    {
        public CustomWalletProperty(string value, string label) { Value = value; Label = label; }
        public string Value { get; set; }
        public string Label { get; set; }
    }

    public abstract class WalletItem
    {
        protected WalletItem(string id) { Id = id; }

        public string Id { get; }
        public string DisplayName { get; set; }
        public string IssuerName { get; set; }
        public Uri IssuerWebsite { get; set; }
        public BitmapSource Logo99x99 { get; set; }
        public BitmapSource Logo159x159 { get; set; }
        public BitmapSource Logo336x336 { get; set; }
        public IDictionary<string, CustomWalletProperty> CustomProperties { get; } = new Dictionary<string, CustomWalletProperty>();

        /// <summary>Stores the item, or replaces the one with its id.</summary>
        public Task SaveAsync()
        {
            Wallet.Elementos[Id] = this;
            return Task.CompletedTask;
        }
    }

    public class WalletTransactionItem : WalletItem
    {
        public WalletTransactionItem(string id) : base(id) { }
        public string CustomerName { get; set; }
        public string AccountNumber { get; set; }
        public string DisplayAvailableBalance { get; set; }
    }

    public class Deal : WalletItem
    {
        public Deal(string id) : base(id) { }
        public bool IsUsed { get; set; }
        public string Description { get; set; }
        public string MerchantName { get; set; }
        public string TermsAndConditions { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public BitmapSource BarcodeImage { get; set; }
    }

    public class WalletItemCollection : ReadOnlyCollection<WalletItem>
    {
        internal WalletItemCollection(IList<WalletItem> items) : base(items) { }
    }

    public static class Wallet
    {
        internal static readonly Dictionary<string, WalletItem> Elementos = new Dictionary<string, WalletItem>();

        public static WalletItem FindItem(string id) => Elementos.TryGetValue(id, out WalletItem item) ? item : null;

        public static Task<WalletItemCollection> GetItemsAsync() => Task.FromResult(new WalletItemCollection(Elementos.Values.ToList()));

        public static void Remove(string id) => Elementos.Remove(id);

        public static void Remove(WalletItem item) => Elementos.Remove(item.Id);
    }
}
