// Stand-in for Unity's in-app billing (UnityEngine.Purchasing): a store that lists the products at the
// prices of its catalogue, filled as a store's console would. It answers every purchase unpaid unless a
// test's own call has set UnityPurchasing.paid.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing {
	public enum ProductType { Consumable }
	public enum PurchaseProcessingResult { Complete }
	public enum InitializationFailureReason { NoProductsAvailable }
	public enum PurchaseFailureReason { PaymentDeclined }

	public interface IStoreListener {
		void OnInitialized (IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed (InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs args);
		void OnPurchaseFailed (Product product, PurchaseFailureReason failureReason);
	}

	public interface IStoreController {
		ProductCollection products { get; }
		void InitiatePurchase (Product product);
	}

	public interface IExtensionProvider {}

	public class StandardPurchasingModule {
		public static StandardPurchasingModule Instance () {
			return new StandardPurchasingModule ();
		}
	}

	public class ConfigurationBuilder {
		internal List<string> urunler = new List<string> ();
		public static ConfigurationBuilder Instance (StandardPurchasingModule module) {
			return new ConfigurationBuilder ();
		}
		public ConfigurationBuilder AddProduct (string id, ProductType type) {
			urunler.Add (id);
			return this;
		}
	}

	public class ProductDefinition {
		public string id, storeSpecificId;
	}

	public class ProductMetadata {
		public string localizedPriceString;
	}

	public class Product {
		public ProductDefinition definition;
		public ProductMetadata metadata;
		// Only what the catalogue prices can be bought; a price taken off makes it unavailable.
		public bool availableToPurchase { get { return UnityPurchasing.catalogue.ContainsKey (definition.id); } }
	}

	public class ProductCollection {
		internal List<Product> liste;
		public Product WithID (string id) {
			return liste.FirstOrDefault (p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs {
		public Product purchasedProduct;
	}

	public class UnityPurchasing : IStoreController, IExtensionProvider {
		// Product id to price text.
		public static Dictionary<string, string> catalogue = new Dictionary<string, string> ();
		public static bool paid;
		IStoreListener dinleyici;
		public ProductCollection products { get; private set; }

		/// <summary>
		/// Calls the listener back before returning, while Unity IAP initializes asynchronously; a
		/// product missing from the catalogue gets an empty price string here.
		/// </summary>
		public static void Initialize (IStoreListener listener, ConfigurationBuilder builder) {
			var magaza = new UnityPurchasing { dinleyici = listener, products = new ProductCollection () };
			magaza.products.liste = builder.urunler.Select (id => new Product {
				definition = new ProductDefinition { id = id, storeSpecificId = id },
				metadata = new ProductMetadata { localizedPriceString = catalogue.GetValueOrDefault (id, "") }
			}).ToList ();
			if (magaza.products.liste.Any (p => p.availableToPurchase)) listener.OnInitialized (magaza, magaza);
			else listener.OnInitializeFailed (InitializationFailureReason.NoProductsAvailable);
		}
		/// <summary>
		/// Answers at once inside the call, where Unity IAP reports the outcome later through the
		/// store; paid alone decides success.
		/// </summary>
		public void InitiatePurchase (Product product) {
			if (paid) dinleyici.ProcessPurchase (new PurchaseEventArgs { purchasedProduct = product });
			else dinleyici.OnPurchaseFailed (product, PurchaseFailureReason.PaymentDeclined);
		}
	}
}
