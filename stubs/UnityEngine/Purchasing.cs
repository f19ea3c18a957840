// Stand-in for Unity IAP (UnityEngine.Purchasing), written from its one caller (IAPManager.cs): initialises with the
// products it is given; every purchase answers unpaid (OnPurchaseFailed) unless a test's own call to
// StandIn.Store.PayNextPurchase(receipt) makes the next one succeed (ProcessPurchase with that receipt).
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing.Extension
{
	public interface IPurchasingModule { }
}

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable = 0,
		NonConsumable = 1,
		Subscription = 2,
	}

	public enum PurchaseProcessingResult
	{
		Complete,
	}

	public enum InitializationFailureReason
	{
		NoProductsAvailable = 1,
	}

	public enum PurchaseFailureReason
	{
		PaymentDeclined = 5,
	}

	public class ProductDefinition
	{
		public ProductDefinition(string _id, string _storeSpecificId, ProductType _type)
		{
			id = _id;
			storeSpecificId = _storeSpecificId;
			type = _type;
		}

		public string id { get; private set; }
		public string storeSpecificId { get; private set; }
		public ProductType type { get; private set; }
	}

	public class Product
	{
		internal Product(ProductDefinition _definition) { definition = _definition; }

		public ProductDefinition definition { get; private set; }
		/// <summary>
		/// Fixed at true in this stub; in Unity it follows the store's product metadata and can be
		/// false.
		/// </summary>
		public bool availableToPurchase { get { return true; } }
		public string receipt { get; internal set; }
		public string transactionID { get; internal set; }
	}

	public class ProductCollection
	{
		internal List<Product> m_Products = new List<Product>();

		public Product WithID(string _id)
		{
			foreach (Product p in m_Products)
			{
				if (p.definition.id == _id)
					return p;
			}
			return null;
		}
	}

	public class PurchaseEventArgs
	{
		internal PurchaseEventArgs(Product _purchasedProduct) { purchasedProduct = _purchasedProduct; }
		public Product purchasedProduct { get; private set; }
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product _product);
	}

	public interface IExtensionProvider { }

	public interface IStoreListener
	{
		void OnInitialized(IStoreController _controller, IExtensionProvider _extensions);
		void OnInitializeFailed(InitializationFailureReason _error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs _e);
		void OnPurchaseFailed(Product _i, PurchaseFailureReason _p);
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
	}

	public class ConfigurationBuilder
	{
		internal List<ProductDefinition> m_Products = new List<ProductDefinition>();

		/// <summary>
		/// In this stub the modules are ignored and an empty builder is returned; in Unity the
		/// builder takes its store setup from them.
		/// </summary>
		public static ConfigurationBuilder Instance(IPurchasingModule _first, params IPurchasingModule[] _rest) { return new ConfigurationBuilder(); }

		public ConfigurationBuilder AddProduct(string _id, ProductType _type)
		{
			m_Products.Add(new ProductDefinition(_id, _id, _type));
			return this;
		}
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener _listener, ConfigurationBuilder _builder)
		{
			// The listener is called before Initialize returns here; in Unity initialisation
			// completes later, asynchronously.
			StandIn.Store store = new StandIn.Store(_listener);
			foreach (ProductDefinition d in _builder.m_Products)
				store.products.m_Products.Add(new Product(d));
			if (store.products.m_Products.Count == 0)
				_listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
			else
				_listener.OnInitialized(store, store);
		}
	}
}

namespace StandIn
{
	using UnityEngine.Purchasing;

	// the store: unpaid, unless a test pays for the next purchase
	public class Store : IStoreController, IExtensionProvider
	{
		static Queue<string> s_PaidReceipts = new Queue<string>();
		static int s_Transaction;
		IStoreListener m_Listener;
		ProductCollection m_Products = new ProductCollection();

		internal Store(IStoreListener _listener) { m_Listener = _listener; }

		// a test's own call: the next purchase succeeds with this receipt (Unity IAP's receipt JSON)
		internal static void PayNextPurchase(string _receipt) { s_PaidReceipts.Enqueue(_receipt); }
		public static void Reset() { s_PaidReceipts.Clear(); }

		public ProductCollection products { get { return m_Products; } }

		public void InitiatePurchase(Product _product)
		{
			if (s_PaidReceipts.Count == 0)
			{
				m_Listener.OnPurchaseFailed(_product, PurchaseFailureReason.PaymentDeclined);
				return;
			}
			_product.receipt = s_PaidReceipts.Dequeue();
			_product.transactionID = "standin-" + (++s_Transaction);
			// The returned result is dropped here; in Unity a Pending result keeps the transaction
			// open.
			m_Listener.ProcessPurchase(new PurchaseEventArgs(_product));
		}
	}
}
