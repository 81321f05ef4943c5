// Stands in for the Figurator ERP's REST server, which the program reaches through the
// Belnolio.Figurator SDK (002). It answers only the calls the SDK's reached providers make:
// authenticate, sales orders (list, get, put, posting, delivery note, latest journal), sales order
// journals, order shipping info (list, create, update), products, freight forwarders, delivery
// methods and terms, company info, customers, contacts and employees. Its data come from a JSON
// file (figurator-data.json); the logins it issues are checked on every other call, and the
// postings, delivery notes and shipping info it receives are kept for as long as it runs.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace FiguratorStandIn
{
	public class FiguratorStandInServer
	{
		private readonly JObject data;
		private readonly HashSet<string> issuedTokens = new HashSet<string>();
		private readonly object sync = new object();
		private HttpListener listener;
		private Thread worker;

		public FiguratorStandInServer(string dataFile = null)
		{
			dataFile = dataFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "figurator-data.json");
			data = JObject.Parse(File.ReadAllText(dataFile));
		}

		public string BaseUrl { get; private set; }

		public void Start(int port)
		{
			BaseUrl = $"http://127.0.0.1:{port}/";
			listener = new HttpListener();
			listener.Prefixes.Add(BaseUrl);
			listener.Start();
			worker = new Thread(Listen) { IsBackground = true, Name = "FiguratorStandIn" };
			worker.Start();
		}

		public void Stop()
		{
			listener?.Stop();
			listener?.Close();
			listener = null;
		}

		private void Listen()
		{
			var l = listener;
			while (l != null && l.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = l.GetContext();
				}
				catch (Exception)
				{
					return;
				}

				ThreadPool.QueueUserWorkItem(_ => Serve(context));
			}
		}

		private void Serve(HttpListenerContext context)
		{
			int status;
			string body;
			string contentType = "application/json";
			try
			{
				string requestBody;
				using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
				{
					requestBody = reader.ReadToEnd();
				}

				lock (sync)
				{
					status = Handle(context.Request, requestBody, out body, ref contentType);
				}
			}
			catch (Exception ex)
			{
				status = 500;
				body = ex.Message;
				contentType = "text/plain";
			}

			try
			{
				byte[] bytes = Encoding.UTF8.GetBytes(body ?? string.Empty);
				context.Response.StatusCode = status;
				context.Response.ContentType = contentType + "; charset=utf-8";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.OutputStream.Close();
			}
			catch (Exception)
			{
				// The client went away.
			}
		}

		private int Handle(HttpListenerRequest request, string requestBody, out string body, ref string contentType)
		{
			string method = request.HttpMethod;
			var segments = request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(Uri.UnescapeDataString).ToList();
			var query = request.QueryString;
			body = string.Empty;

			if (segments.Count > 0 && segments[segments.Count - 1] == "authenticate" && method == "POST")
			{
				return Authenticate(requestBody, out body);
			}

			string token = request.Headers["AuthorizationToken"];
			if (string.IsNullOrEmpty(token) || !issuedTokens.Contains(token))
			{
				body = "Unauthorized";
				contentType = "text/plain";
				return 401;
			}

			int root = segments.IndexOf("belnolio");
			if (root < 0 || root + 1 >= segments.Count)
			{
				return NotFound(out body);
			}

			var path = segments.Skip(root + 1).ToList();
			switch (path[0])
			{
				case "products" when method == "GET" && path.Count == 2:
					return Single(Find("Products", "Id", path[1]), out body);
				case "freight-forwarders" when method == "GET" && path.Count == 1:
					return Page(Filter("FreightForwarders", query["query"], "FreightForwarderID", "Description"), query, out body);
				case "delivery-methods" when method == "GET" && path.Count == 1:
					return Page(Filter("DeliveryMethods", query["query"], "DeliveryMethodId", "Name"), query, out body);
				case "delivery-terms" when method == "GET" && path.Count == 1:
					return Page(Filter("DeliveryTerms", query["query"], "DeliveryTermId", "Name"), query, out body);
				case "company-info" when method == "GET" && path.Count == 1:
					return Page(((JArray)data["CompanyInfo"]).Cast<JObject>(), query, out body);
				case "customers" when method == "GET" && path.Count == 2:
					return Single(Find("Customers", "CustomerId", path[1]), out body);
				case "contacts" when method == "GET" && path.Count == 2:
					return Single(Find("Contacts", "ContactPersonId", path[1]), out body);
				case "employees" when method == "GET" && path.Count == 2:
					return Single(Find("Employees", "EmployeeId", path[1]), out body);
				case "sales-order-journals" when method == "GET" && path.Count == 1:
					return Page(Journals(query["Query"], query["JournalType"]), query, out body);
				case "sales-orders":
					return SalesOrders(method, path, query, requestBody, out body, ref contentType);
			}

			return NotFound(out body);
		}

		private int Authenticate(string requestBody, out string body)
		{
			var login = JObject.Parse(string.IsNullOrEmpty(requestBody) ? "{}" : requestBody);
			bool known = ((JArray)data["Users"]).Cast<JObject>().Any(u =>
				(string)u["UserName"] == (string)login["UserName"] &&
				(string)u["Password"] == (string)login["Password"] &&
				(string)u["CompanyId"] == (string)login["CompanyId"]);
			if (!known)
			{
				body = string.Empty;
				return 401;
			}

			string token = Guid.NewGuid().ToString("N");
			issuedTokens.Add(token);
			body = new JObject { ["Token"] = token }.ToString(Formatting.None);
			return 200;
		}

		private int SalesOrders(string method, List<string> path, System.Collections.Specialized.NameValueCollection query, string requestBody, out string body, ref string contentType)
		{
			var orders = (JArray)data["SalesOrders"];

			if (path.Count == 1 && method == "GET")
			{
				string text = query["Query"];
				var hits = orders.Cast<JObject>().Where(o => string.IsNullOrEmpty(text) ||
					((string)o["SalesOrderId"] ?? string.Empty).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
				return Page(hits, query, out body);
			}

			if (path.Count == 4 && path[1] == "print" && path[2] == "deliveryNote" && method == "GET")
			{
				var printed = Find("SalesOrders", "SalesOrderId", path[3]);
				if (printed == null)
				{
					return NotFound(out body);
				}

				Log("DeliveryNotes").Add(new JObject { ["SalesOrderId"] = path[3], ["Printed"] = DateTime.Now });
				body = $"Följesedel för order {path[3]}";
				contentType = "text/plain";
				return 200;
			}

			var order = Find("SalesOrders", "SalesOrderId", path[1]);
			if (order == null)
			{
				return NotFound(out body);
			}

			string id = (string)order["SalesOrderId"];
			if (path.Count == 2)
			{
				if (method == "GET")
				{
					return Single(order, out body);
				}

				if (method == "PUT")
				{
					var updated = JObject.Parse(requestBody);
					updated["SalesOrderId"] = id;
					order.Replace(updated);
					return Single(updated, out body);
				}
			}

			if (path.Count == 3 && path[2] == "posting" && method == "POST")
			{
				// Posting delivers the order: the status turns Delivered and a packing list journal is
				// written with the order's lines.
				var journals = (JArray)data["SalesOrderJournals"];
				var lines = journals.Cast<JObject>().Where(j => (string)j["SalesOrderId"] == id).Select(j => j["SalesOrderLines"]).LastOrDefault();
				int count = journals.Cast<JObject>().Count(j => (string)j["SalesOrderId"] == id) + 1;
				string journalNumber = $"{id}-{count}";
				journals.Add(new JObject
				{
					["SalesOrderId"] = id,
					["JournalNumber"] = journalNumber,
					["JournalType"] = "BelnolioPackingList",
					["SalesOrderLines"] = lines != null ? lines.DeepClone() : new JArray()
				});
				order["BelnolioSalesOrderStatus"] = "Delivered";
				var posting = new JObject { ["SalesOrderId"] = id, ["JournalNumber"] = journalNumber, ["Posted"] = DateTime.Now };
				Log("Postings").Add(posting);
				return Single(posting, out body);
			}

			if (path.Count == 3 && path[2] == "latest-journal" && method == "GET")
			{
				var latest = ((JArray)data["SalesOrderJournals"]).Cast<JObject>()
					.LastOrDefault(j => (string)j["SalesOrderId"] == id && (string)j["JournalType"] == query["journalType"]);
				if (latest == null)
				{
					return NotFound(out body);
				}

				body = (string)latest["JournalNumber"];
				contentType = "text/plain";
				return 200;
			}

			if (path.Count >= 3 && path[2] == "order-shipping-info")
			{
				return ShippingInfo(method, id, path, query, requestBody, out body);
			}

			return NotFound(out body);
		}

		private int ShippingInfo(string method, string salesOrderId, List<string> path, System.Collections.Specialized.NameValueCollection query, string requestBody, out string body)
		{
			var infos = Log("OrderShippingInfos");

			if (path.Count == 3 && method == "GET")
			{
				return Page(infos.Cast<JObject>().Where(i => (string)i["SalesOrderId"] == salesOrderId), query, out body);
			}

			if (path.Count == 3 && method == "POST")
			{
				// A new shipping info belongs to the order's current sales order journal unless it names
				// one.
				var info = JObject.Parse(requestBody);
				info["Id"] = Guid.NewGuid().ToString();
				info["SalesOrderId"] = salesOrderId;
				if (string.IsNullOrEmpty((string)info["JournalNumber"]))
				{
					info["JournalNumber"] = ((JArray)data["SalesOrderJournals"]).Cast<JObject>()
						.Where(j => (string)j["SalesOrderId"] == salesOrderId && (string)j["JournalType"] == "BelnolioSalesOrder")
						.Select(j => j["JournalNumber"]).LastOrDefault();
				}

				info["ChangeTracking"] = new JObject { ["CreatedDate"] = DateTime.Now };
				infos.Add(info);
				return Single(info, out body);
			}

			if (path.Count == 4 && method == "PUT")
			{
				var existing = infos.Cast<JObject>().FirstOrDefault(i =>
					(string)i["SalesOrderId"] == salesOrderId && string.Equals((string)i["Id"], path[3], StringComparison.OrdinalIgnoreCase));
				if (existing == null)
				{
					return NotFound(out body);
				}

				var info = JObject.Parse(requestBody);
				info["Id"] = existing["Id"];
				info["SalesOrderId"] = salesOrderId;
				info["ChangeTracking"] = existing["ChangeTracking"];
				existing.Replace(info);
				return Single(info, out body);
			}

			return NotFound(out body);
		}

		private IEnumerable<JObject> Journals(string text, string journalType)
		{
			return ((JArray)data["SalesOrderJournals"]).Cast<JObject>().Where(j =>
				(string.IsNullOrEmpty(journalType) || (string)j["JournalType"] == journalType) &&
				(string.IsNullOrEmpty(text) || ((string)j["SalesOrderId"] ?? string.Empty).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0));
		}

		private IEnumerable<JObject> Filter(string list, string text, params string[] fields)
		{
			return ((JArray)data[list]).Cast<JObject>().Where(o => string.IsNullOrEmpty(text) ||
				fields.Any(f => ((string)o[f] ?? string.Empty).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0));
		}

		private JObject Find(string list, string key, string id)
		{
			return ((JArray)data[list]).Cast<JObject>()
				.FirstOrDefault(o => string.Equals((string)o[key], id, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// A list the server writes to; made on first use when the data file has none.
		/// </summary>
		private JArray Log(string list)
		{
			if (!(data[list] is JArray array))
			{
				array = new JArray();
				data[list] = array;
			}

			return array;
		}

		private static int Page(IEnumerable<JObject> items, System.Collections.Specialized.NameValueCollection query, out string body)
		{
			int pageNumber = int.TryParse(query["PageNumber"], out int n) && n > 0 ? n : 1;
			int pageSize = int.TryParse(query["PageSize"], out int s) && s > 0 ? s : 50;
			var all = items.ToList();
			body = new JObject
			{
				["Data"] = new JArray(all.Skip((pageNumber - 1) * pageSize).Take(pageSize)),
				["Meta"] = new JObject { ["CurrentPage"] = pageNumber, ["PageSize"] = pageSize, ["TotalCount"] = all.Count }
			}.ToString(Formatting.None);
			return 200;
		}

		private static int Single(JObject item, out string body)
		{
			if (item == null)
			{
				return NotFound(out body);
			}

			body = item.ToString(Formatting.None);
			return 200;
		}

		private static int NotFound(out string body)
		{
			body = "Not found";
			return 404;
		}
	}
}
