// Stand-in for the in-app billing service (UnityEngine.Purchasing). No store can be reached here, and
// nothing in this stand-in grants a purchase: the store initialises with the products added, and it
// answers every purchase unpaid (OnPurchaseFailed). Written from what the scripts in src/ call.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable, Subscription }
	public enum PurchaseProcessingResult { Complete, Pending }
	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
	public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

	public interface IPurchasingModule { }
	public interface IExtensionProvider { }

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase (Product product);
	}

	public interface IStoreListener
	{
		void OnInitialized (IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed (InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e);
		void OnPurchaseFailed (Product product, PurchaseFailureReason failureReason);
	}

	public class ProductDefinition
	{
		public string id { get; }
		public string storeSpecificId { get; }

		public ProductDefinition (string id, ProductType type)
		{
			this.id = id;
			storeSpecificId = id;
		}
	}

	public class Product
	{
		public ProductDefinition definition { get; }
		public bool availableToPurchase { get; }

		public Product (ProductDefinition definition)
		{
			this.definition = definition;
			availableToPurchase = true;
		}
	}

	public class ProductCollection
	{
		readonly List<Product> all = new List<Product> ();

		internal void Add (Product product) { all.Add (product); }

		public Product WithID (string id)
		{
			return all.Find (p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; }

		public PurchaseEventArgs (Product purchasedProduct)
		{
			this.purchasedProduct = purchasedProduct;
		}
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance () { return new StandardPurchasingModule (); }
	}

	public class ConfigurationBuilder
	{
		internal readonly ProductCollection products = new ProductCollection ();

		public static ConfigurationBuilder Instance (IPurchasingModule first) { return new ConfigurationBuilder (); }

		public ConfigurationBuilder AddProduct (string id, ProductType type)
		{
			products.Add (new Product (new ProductDefinition (id, type)));
			return this;
		}
	}

	public static class UnityPurchasing
	{
		public static void Initialize (IStoreListener listener, ConfigurationBuilder builder)
		{
			// Initialize calls OnInitialized at once, with every added product, and never calls
			// OnInitializeFailed; the real service answers later, after asking the store.
			listener.OnInitialized (new Unpaid_Store (listener, builder.products), new No_Extensions ());
		}

		/// <summary>The only store here: it never takes a payment.</summary>
		class Unpaid_Store : IStoreController
		{
			readonly IStoreListener listener;

			public Unpaid_Store (IStoreListener listener, ProductCollection products)
			{
				this.listener = listener;
				this.products = products;
			}

			public ProductCollection products { get; }

			public void InitiatePurchase (Product product)
			{
				// Every purchase fails here with PaymentDeclined and ProcessPurchase is never
				// called; the real store asks the player to pay first.
				listener.OnPurchaseFailed (product, PurchaseFailureReason.PaymentDeclined);
			}
		}

		class No_Extensions : IExtensionProvider { }
	}
}
