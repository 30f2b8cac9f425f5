/*
 * Collects a snapshot of the machine and the application into data-contract objects that serialize
 * to JSON under the camelCase names on each member. The snapshot holds a registry machine ID, the
 * application name, version and build, and WMI data for the computer system, processors, disk
 * drives, operating system and video controllers. A constructor creates the nested objects and
 * lists first, then runs the fetch methods, which write into those instances. The options
 * constructor runs only the fetches whose flags are set. Each WMI fetch goes through
 * FetchInstances and reads properties through the GetValue overloads, which turn missing or
 * unconvertible values into null, and Submit posts the serialized object to the application's
 * statistics URL.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Velmelia.Affinity
{
	[DataContract]
	public class ApplicationVersion
	{
		[DataMember(Name = "name")]
		public string Name { get; set; }

		[DataMember(Name = "version")]
		public string Version { get; set; }

		[DataMember(Name = "build")]
		public string Build { get; set; }
	}

	[DataContract]
	public class ComputerSystem
	{
		[DataMember(Name = "manufacturer")]
		public string Manufacturer { get; set; }

		[DataMember(Name = "model")]
		public string Model { get; set; }

		[DataMember(Name = "totalPhysicalMemory")]
		public ulong TotalPhysicalMemory { get; set; }
	}

	[DataContract]
	public class CPU
	{
		[DataMember(Name = "name")]
		public string Name { get; set; }
	}

	[DataContract]
	public class DiskDrive
	{
		[DataMember(Name = "manufacturer")]
		public string Manufacturer { get; set; }

		[DataMember(Name = "model")]
		public string Model { get; set; }

		[DataMember(Name = "size")]
		public ulong Size { get; set; }
	}

	[DataContract]
	public class OperatingSystem
	{
		[DataMember(Name = "name")]
		public string Name { get; set; }

		[DataMember(Name = "countryCode")]
		public string CountryCode { get; set; }

		[DataMember(Name = "osLanguage")]
		public uint OSLanguage { get; set; }

		[DataMember(Name = "version")]
		public string Version { get; set; }
	}

	[DataContract]
	public class Requirements
	{
		[DataMember(Name = "hasCompatibleOS")]
		public bool HasCompatibleOS { get; set; }

		[DataMember(Name = "hasCompatibleHardware")]
		public bool HasCompatibleHardware { get; set; }

		[DataMember(Name = "usingWarp")]
		public bool UsingWarp { get; set; }

		[DataMember(Name = "usingDwmComposition")]
		public bool UsingDwmComposition { get; set; }
	}

	[DataContract]
	public class VideoController
	{
		[DataMember(Name = "name")]
		public string Name { get; set; }

		[DataMember(Name = "driverVersion")]
		public string DriverVersion { get; set; }

		[DataMember(Name = "creationSuccess")]
		public bool CreationSuccess { get; set; }

		[DataMember(Name = "benchmarkAverageGpuFrameTime")]
		public double BenchmarkAverageGpuFrameTime { get; set; }

		[DataMember(Name = "benchmarkAverageCpuFrameTime")]
		public double BenchmarkAverageCpuFrameTime { get; set; }
	}

	[DataContract]
	public class Statistics
	{
		/// <summary>
		/// Runs every fetch. Requirements and the two Warp benchmark times are not set by any fetch
		/// here, so they keep false and 0 unless assigned later.
		/// </summary>
		public Statistics()
		{
			// The objects and lists must exist before the fetch calls below, because those methods
			// assign into them or add to them rather than replacing them; anything a fetch fails
			// to find stays at these empty values.
			MachineId = string.Empty;
			ApplicationVersion = new ApplicationVersion();
			ComputerSystem = new ComputerSystem();
			Cpus = new List<CPU>();
			DiskDrives = new List<DiskDrive>();
			OperatingSystem = new OperatingSystem();
			Requirements = new Requirements();
			VideoControllers = new List<VideoController>();
			FetchMachineId();
			FetchApplicationVersion();
			FetchComputerSystem();
			FetchCpus();
			FetchDiskDrives();
			FetchOperatingSystem();
			FetchVideoControllers();
		}

		public Statistics(StatisticsOptions options)
		{
			MachineId = string.Empty;
			ApplicationVersion = new ApplicationVersion();
			ComputerSystem = new ComputerSystem();
			Cpus = new List<CPU>();
			DiskDrives = new List<DiskDrive>();
			OperatingSystem = new OperatingSystem();
			Requirements = new Requirements();
			VideoControllers = new List<VideoController>();
			// Each test keeps only that flag's bits, so for options = MachineId | Cpus just
			// FetchMachineId and FetchCpus run, and every other member keeps the empty value set
			// above.
			if ((options & StatisticsOptions.MachineId) == StatisticsOptions.MachineId)
				FetchMachineId();
			if ((options & StatisticsOptions.ApplicationVersion) == StatisticsOptions.ApplicationVersion)
				FetchApplicationVersion();
			if ((options & StatisticsOptions.ComputerSystem) == StatisticsOptions.ComputerSystem)
				FetchComputerSystem();
			if ((options & StatisticsOptions.Cpus) == StatisticsOptions.Cpus)
				FetchCpus();
			if ((options & StatisticsOptions.DiskDrives) == StatisticsOptions.DiskDrives)
				FetchDiskDrives();
			if ((options & StatisticsOptions.OperatingSystem) == StatisticsOptions.OperatingSystem)
				FetchOperatingSystem();
			if ((options & StatisticsOptions.VideoControllers) == StatisticsOptions.VideoControllers)
				FetchVideoControllers();
		}

		public void Submit()
		{
			// Submit in the background as all the data has been acquired and
			// shouldn't have any bearing on the functionality of the app.
			try
			{
				// The JSON body is written on the calling thread through the request stream, and
				// only the wait for the response moves to a task. A failure while creating the
				// request or writing the body lands in the outer empty catch, so nothing is sent
				// and no error reaches the caller.
				var req = System.Net.WebRequest.Create(Application.Current.StatisticsUrl);
				req.ContentType = "application/json";
				req.Method = "POST";
				// Only members marked DataMember are written, under the names given in their
				// attributes.
				var s = new DataContractJsonSerializer(GetType());
				s.WriteObject(req.GetRequestStream(), this);
				System.Threading.Tasks.Task.Run(() =>
					{
						// The response is requested only to complete the exchange; its content and
						// any error are discarded.
						try { req.GetResponse(); } catch (Exception) { }
					});
			}
			catch (Exception)
			{
			}
		}

		[DataMember(Name = "machineId")]
		public string MachineId { get; set; }

		[DataMember(Name = "applicationVersion")]
		public ApplicationVersion ApplicationVersion { get; set; }

		[DataMember(Name = "benchmarkAverageWarpGpuFrameTime")]
		public double BenchmarkAverageWarpGpuFrameTime { get; set; }

		[DataMember(Name = "benchmarkAverageWarpCpuFrameTime")]
		public double BenchmarkAverageWarpCpuFrameTime { get; set; }

		[DataMember(Name = "computerSystem")]
		public ComputerSystem ComputerSystem { get; set; }

		[DataMember(Name = "cpus")]
		public List<CPU> Cpus { get; set; }

		[DataMember(Name = "diskDrives")]
		public List<DiskDrive> DiskDrives { get; set; }

		[DataMember(Name = "operatingSystem")]
		public OperatingSystem OperatingSystem { get; set; }

		[DataMember(Name = "requirements")]
		public Requirements Requirements { get; set; }

		[DataMember(Name = "videoControllers")]
		public List<VideoController> VideoControllers { get; set; }

		private void FetchMachineId()
		{
			// If the key or the value is missing, MachineId keeps the empty string set by the
			// constructor; a non-string value is stored as its ToString text.
			var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Velmelia\Affinity");
			if (key != null)
			{
				var value = key.GetValue("Machine ID");
				if (value != null)
					MachineId = value.ToString();
			}
		}

		private void FetchApplicationVersion()
		{
			// Unlike the WMI fetches this has no try block, so an exception from
			// Application.Current or its properties propagates out of the constructor.
			var app = Application.Current;
			ApplicationVersion.Name = app.Name;
			ApplicationVersion.Version = app.FullVersion;
			ApplicationVersion.Build = app.BuildType;
		}

		private void FetchComputerSystem()
		{
			var collection = FetchInstances("Win32_ComputerSystem");
			if (collection == null)
				return;
			try
			{
				// Only the first instance is read, because both paths through the body end with
				// break. When TotalPhysicalMemory is missing or cannot be converted, the early
				// break leaves Manufacturer and Model already assigned and the memory at 0.
				foreach (var item in collection)
				{
					var properties = item.Properties;
					ComputerSystem.Manufacturer = GetValue<string>(properties, "Manufacturer");
					ComputerSystem.Model = GetValue<string>(properties, "Model");
					var totalPhysicalMemory = GetValue<ulong>(properties, "TotalPhysicalMemory");
					if (!totalPhysicalMemory.HasValue)
						break;
					 ComputerSystem.TotalPhysicalMemory = totalPhysicalMemory.Value;
					break;
				}
			}
			catch (Exception)
			{
			}
		}

		private void FetchCpus()
		{
			// One CPU entry is added per Win32_Processor instance; if enumeration throws partway,
			// the entries added so far are kept.
			var collection = FetchInstances("Win32_Processor");
			if (collection == null)
				return;
			try
			{
				foreach (var item in collection)
				{
					var properties = item.Properties;
					var cpuName = GetValue<string>(properties, "Name");
					// A null or empty Name falls back to Caption, which may itself be null.
					if (string.IsNullOrEmpty(cpuName))
						cpuName = GetValue<string>(properties, "Caption");
					Cpus.Add(new CPU { Name = cpuName });
				}
			}
			catch (Exception)
			{
			}
		}

		private void FetchDiskDrives()
		{
			var collection = FetchInstances("Win32_DiskDrive");
			if (collection == null)
				return;
			try
			{
				foreach (var item in collection)
				{
					var properties = item.Properties;
					// A missing or unconvertible Size becomes 0 through GetValueOrDefault, so the
					// drive is still listed.
					DiskDrives.Add(new DiskDrive
					{
						Manufacturer = GetValue<string>(properties, "Manufacturer"),
						Model = GetValue<string>(properties, "Model"),
						Size = GetValue<ulong>(properties, "Size").GetValueOrDefault()
					});
				}
			}
			catch (Exception)
			{
			}
		}

		private void FetchOperatingSystem()
		{
			var collection = FetchInstances("Win32_OperatingSystem");
			if (collection == null)
				return;
			try
			{
				// Only the first operating-system instance is used; the break after it ends the
				// loop.
				foreach (var item in collection)
				{
					var properties = item.Properties;
					// Caption is preferred, and Description is used when Caption is null or empty.
					var osName = GetValue<string>(properties, "Caption");
					if (string.IsNullOrEmpty(osName))
						osName = GetValue<string>(properties, "Description");
					OperatingSystem.Name = osName;
					OperatingSystem.CountryCode = GetValue<string>(properties, "CountryCode");
					var osLanguage = GetValue<uint>(properties, "OSLanguage");
					// OSLanguage stays 0 when the property is missing or cannot be converted to
					// uint.
					if (osLanguage.HasValue)
						OperatingSystem.OSLanguage = osLanguage.Value;
					OperatingSystem.Version = GetValue<string>(properties, "Version");
					break;
				}
			}
			catch (Exception)
			{
			}
		}

		private void FetchVideoControllers()
		{
			var collection = FetchInstances("Win32_VideoController");
			if (collection == null)
				return;
			try
			{
				foreach (var item in collection)
				{
					var properties = item.Properties;
					var videoName = GetValue<string>(properties, "Name");
					if (string.IsNullOrEmpty(videoName))
						videoName = GetValue<string>(properties, "Caption");
					// Only the name and driver version are filled here; CreationSuccess and the
					// benchmark times keep false and 0 unless set elsewhere.
					VideoControllers.Add(new VideoController
					{
						Name = videoName,
						DriverVersion = GetValue<string>(properties, "DriverVersion")
					});
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Returns null when the WMI class cannot be opened or queried, and each caller returns
		/// early on null. The callers still wrap their loops in their own try blocks.
		/// </summary>
		private ManagementObjectCollection FetchInstances(string path)
		{
			try
			{
				var mc = new ManagementClass(path);
				return mc.GetInstances();
			}
			catch (Exception)
			{
			}
			return null;
		}

		// Since the use of generic 'where T : struct' implicitly appends ', new', the
		// requirement for an ignored parameter reverts to using a private class type.
		private class StructTrait<T> where T : struct { }
		/// <summary>
		/// Reads a value-type property, returning null for a missing property, a null value, or any
		/// exception from the lookup or from Convert.ChangeType. The unused trait parameter gives
		/// this overload a signature distinct from the class overload, so GetValue&lt;ulong&gt;
		/// binds here and GetValue&lt;string&gt; binds to the other.
		/// </summary>
		private static T? GetValue<T>(PropertyDataCollection properties, string propertyName, StructTrait<T> ignore = null) where T : struct
		{
			try
			{
				var property = properties[propertyName];
				if (property == null || property.Value == null)
					return null;
				return (T)Convert.ChangeType(property.Value, typeof(T));
			}
			catch (Exception)
			{
			}
			return null;
		}

		private class ClassTrait<T> where T : class { }
		/// <summary>
		/// Reads a reference-type property with an as-cast, so a value of another type yields null
		/// instead of throwing, as a missing property does.
		/// </summary>
		private static T GetValue<T>(PropertyDataCollection properties, string propertyName, ClassTrait<T> ignore = null) where T : class
		{
			try
			{
				var property = properties[propertyName];
				if (property == null)
					return null;
				return property.Value as T;
			}
			catch (Exception)
			{
			}
			return null;
		}

		/// <summary>
		/// Returns false when the property is missing or unconvertible; otherwise it compares with
		/// required through the struct's Equals.
		/// </summary>
		private static bool IsEqual<T>(PropertyDataCollection properties, string propertyName, T required, StructTrait<T> ignore = null) where T : struct
		{
			var value = GetValue<T>(properties, propertyName);
			if (!value.HasValue)
				return false;
			return required.Equals(value.Value);
		}

		/// <summary>
		/// Calls Equals on required, so a missing property (a null value) compares as false against
		/// a non-null required, and required itself must not be null.
		/// </summary>
		private static bool IsEqual<T>(PropertyDataCollection properties, string propertyName, T required, ClassTrait<T> ignore = null) where T : class
		{
			var value = GetValue<T>(properties, propertyName);
			return required.Equals(value);
		}
	}
}
