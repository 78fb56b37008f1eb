// Stand-in for Windows Management Instrumentation (System.Management), which Mono lacks.
// Answers only the query "SELECT * FROM Win32_NetworkAdapter WHERE MACAddress is not null"
// from this machine's network interfaces.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
	public class ManagementObjectSearcher : IDisposable
	{
		private readonly string queryString;

		public ManagementObjectSearcher(string queryString)
		{
			this.queryString = queryString;
		}

		public ManagementObjectCollection Get()
		{
			List<ManagementObject> adapters = new List<ManagementObject>();
			// Any query not naming Win32_NetworkAdapter throws, while WMI runs any query. The rest
			// of the query is ignored, and only interfaces with a 12-character physical address
			// are listed.
			if (queryString.IndexOf("Win32_NetworkAdapter", StringComparison.OrdinalIgnoreCase) < 0)
			{
				throw new NotSupportedException(queryString);
			}
			int index = 0;
			foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
			{
				string mac = networkInterface.GetPhysicalAddress().ToString();
				if (mac.Length != 12)
				{
					continue;
				}
				ManagementObject adapter = new ManagementObject();
				adapter.properties["Name"] = networkInterface.Name;
				adapter.properties["DeviceID"] = (index++).ToString();
				// Manufacturer and PNPDeviceID stay null here, where WMI reports the adapter's
				// values.
				adapter.properties["Manufacturer"] = null;
				adapter.properties["ProductName"] = networkInterface.Description;
				adapter.properties["PNPDeviceID"] = null;
				adapter.properties["MACAddress"] = string.Join(":", new[] { 0, 2, 4, 6, 8, 10 }.Select(i => mac.Substring(i, 2)));
				adapters.Add(adapter);
			}
			return new ManagementObjectCollection(adapters);
		}

		public void Dispose()
		{
		}
	}

	public class ManagementObjectCollection : IEnumerable, IDisposable
	{
		private readonly List<ManagementObject> objects;

		internal ManagementObjectCollection(List<ManagementObject> objects)
		{
			this.objects = objects;
		}

		public ManagementObjectEnumerator GetEnumerator()
		{
			return new ManagementObjectEnumerator(objects);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void Dispose()
		{
		}

		public class ManagementObjectEnumerator : IEnumerator, IDisposable
		{
			private readonly List<ManagementObject> objects;
			private int position = -1;

			internal ManagementObjectEnumerator(List<ManagementObject> objects)
			{
				this.objects = objects;
			}

			public ManagementObject Current
			{
				get { return objects[position]; }
			}

			object IEnumerator.Current
			{
				get { return Current; }
			}

			public bool MoveNext()
			{
				return ++position < objects.Count;
			}

			public void Reset()
			{
				position = -1;
			}

			public void Dispose()
			{
			}
		}
	}

	public class ManagementObject : IDisposable
	{
		internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public object this[string propertyName]
		{
			get
			{
				object value;
				return properties.TryGetValue(propertyName, out value) ? value : null;
			}
		}

		public void Dispose()
		{
		}
	}
}
