// Stand-in for the game's coupon server on 127.0.0.1: POST /api/diamond/<code>/redeem redeems a code once.
// Replies are JSON objects with "amount", the shape Inventory.ValidateCoupon reads: {"amount":N} the first
// time, {"amount":0,"error":"already redeemed"} after that, {"amount":0,"error":"unknown coupon"} for a code
// it does not hold. Codes are compared by their digits only ("123-456-789" is "123456789"); redemptions are
// kept while the server runs.
// Run: dotnet run --project stubs/CouponServer -- [port] [code=amount ...]   (port 0 or none: a free port;
// it holds only the codes given here). The game finds it through COUPON_SERVER (Inventory.couponServer).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace CouponServer
{
	public class Server
	{
		public readonly string Url;
		readonly HttpListener listener = new HttpListener ();
		readonly Dictionary<string, int> amounts = new Dictionary<string, int> ();
		readonly HashSet<string> redeemed = new HashSet<string> ();

		public Server (IDictionary<string, int> codes, int port = 0)
		{
			if (port == 0) {
				var probe = new TcpListener (IPAddress.Loopback, 0);
				probe.Start ();
				port = ((IPEndPoint) probe.LocalEndpoint).Port;
				probe.Stop ();
			}
			Url = "http://127.0.0.1:" + port;
			foreach (var code in codes) amounts [Digits (code.Key)] = code.Value;
			listener.Prefixes.Add (Url + "/");
		}

		static string Digits (string code) => new string (code.Where (char.IsDigit).ToArray ());

		public void Start ()
		{
			listener.Start ();
			Task.Run (async () => {
				while (listener.IsListening) {
					HttpListenerContext context;
					try { context = await listener.GetContextAsync (); } catch (Exception) { return; }
					_ = Task.Run (() => Handle (context));
				}
			});
		}

		public void Stop () { listener.Close (); }

		public static void Main (string[] args)
		{
			int port = args.Length > 0 ? int.Parse (args [0]) : 0;
			var codes = args.Skip (1).Select (a => a.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1]));
			var server = new Server (codes, port);
			server.Start ();
			Console.WriteLine ("Coupon stand-in listening on " + server.Url + " with codes " + string.Join (", ", codes.Select (c => c.Key + "=" + c.Value)));
			Thread.Sleep (Timeout.Infinite);
		}

		void Handle (HttpListenerContext context)
		{
			string[] parts = context.Request.Url.AbsolutePath.Trim ('/').Split ('/');
			int status;
			var reply = new JsonObject { ["amount"] = 0 };
			if (context.Request.HttpMethod != "POST" || parts.Length != 4 || parts [0] != "api" || parts [1] != "diamond" || parts [3] != "redeem") {
				status = 404;
				reply ["error"] = "not found";
			} else {
				string code = Digits (Uri.UnescapeDataString (parts [2]));
				lock (redeemed) {
					if (!amounts.TryGetValue (code, out int amount)) {
						status = 404;
						reply ["error"] = "unknown coupon";
					} else if (!redeemed.Add (code)) {
						status = 409;
						reply ["error"] = "already redeemed";
					} else {
						status = 200;
						reply ["amount"] = amount;
					}
				}
			}
			byte[] bytes = Encoding.UTF8.GetBytes (reply.ToJsonString ());
			var res = context.Response;
			res.StatusCode = status;
			res.ContentType = "application/json";
			res.ContentLength64 = bytes.Length;
			res.OutputStream.Write (bytes, 0, bytes.Length);
			res.Close ();
		}
	}
}
