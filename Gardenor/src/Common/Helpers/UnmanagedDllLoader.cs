/*
 * Binds the public static delegate fields of a type to functions exported by a native library that
 * is loaded at run time. Both public Assign overloads record where the calling assembly lives and
 * choose a DLL name. One takes the name from a table keyed by PROCESSOR_ARCHITECTURE. The other
 * takes the given name, with an architecture-suffixed fallback. Both then hand off to
 * AssignFromDll, which loads the library, resolves an entry point for each eligible field and
 * stores a delegate in it. If that fails, the fields set in the same call are reset to null and
 * the library is freed before the exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;

namespace Gardenor.Common.Helpers
{
	public class UnmanagedDllLoader
	{
		[DllImport(@"kernel32.dll", EntryPoint = "LoadLibrary", CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr LoadLibrary(string path);
		[DllImport(@"kernel32.dll", EntryPoint = "FreeLibrary", CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr FreeLibrary(IntPtr library);
		[DllImport(@"kernel32.dll", EntryPoint = "GetProcAddress", CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr GetProcAddress(IntPtr library, string funcName);

		/// <summary>
		/// 根据架构选用具体DLL名称
		/// </summary>
		/// <param name="t">要注入的类型</param>
		/// <param name="architectureFileList">架构名称与DLL名称对应表</param>
		public static void Assign(Type t, Dictionary<string, string> architectureFileList)
		{
			// Read here rather than in AssignFromDll, so that the fallback directory is the one
			// containing the assembly that called Assign.
			string callingLocation = Assembly.GetCallingAssembly().Location;

			if (architectureFileList == null)
			{
				throw new ArgumentNullException();
			}

			string arch = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Process);

			// The match is exact under the dictionary's comparer: a process reporting AMD64 needs
			// an "AMD64" key.
			if (!architectureFileList.ContainsKey(arch))
			{
				throw new PlatformNotSupportedException();
			}

			AssignFromDll(t, callingLocation, architectureFileList[arch]);
		}

		/// <summary>
		/// 使用符合架构的DLL名称
		/// </summary>
		/// <param name="t">要注入的类型</param>
		/// <param name="dllName">原DLL名称</param>
		/// <remarks>
		/// 如果DLL不存在，函数将尝试选用一个符合架构的DLL名称。
		/// 比如：示例并非AnyCPU的DLL XXXX.dll，此时如果XXXX.dll不存在，函数将尝试加载XXXX.x86.dll。
		/// </remarks>
		public static void Assign(Type t, string dllName)
		{
			string callingLocation = Assembly.GetCallingAssembly().Location;

			try
			{
				AssignFromDll(t, callingLocation, dllName);
			}
			// DllNotFoundException当且仅当DLL没有找到
			catch (DllNotFoundException)
			{
				// For example, "Touch.dll" in an x86 process becomes "Touch.x86.dll"; if this
				// second attempt also fails, its exception reaches the caller.
				string dll = String.Format("{0}.{1}{2}", Path.GetFileNameWithoutExtension(dllName), Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Process), Path.GetExtension(dllName));
				AssignFromDll(t, callingLocation, dll);
			}
		}

		private static void AssignFromDll(Type t, string callingLocation, string dllName)
		{
			List<FieldInfo> loadedFields = new List<FieldInfo>();

			// The bare name is tried first with the system search order; only if that fails is the
			// file looked for beside the calling assembly.
			IntPtr library = LoadLibrary(dllName);
			if (library == IntPtr.Zero)
			{
				library = LoadLibrary(Path.Combine(Path.GetDirectoryName(callingLocation), dllName));
			}

			if (library == IntPtr.Zero)
			{
				throw new DllNotFoundException();
			}

			try
			{
				FieldInfo[] fields = t.GetFields();
				foreach (FieldInfo field in fields)
				{
					// GetFields returns only public fields, and of those only static,
					// delegate-typed ones carrying exactly one UnmanagedDllAttribute are bound.
					if (field.IsStatic && typeof(Delegate).IsAssignableFrom(field.FieldType))
					{
						object[] dllAttributes = field.GetCustomAttributes(typeof(UnmanagedDllAttribute), true);
						if (dllAttributes != null && dllAttributes.Length == 1)
						{
							UnmanagedDllAttribute dllAttribute = (UnmanagedDllAttribute)dllAttributes[0];

							string entryPoint = dllAttribute.EntryPoint;
							// An empty EntryPoint, which is the attribute's default, means the
							// field's own name is the export name.
							if (String.IsNullOrEmpty(entryPoint))
							{
								entryPoint = field.Name;
							}

							object[] pointerAttributes = field.FieldType.GetCustomAttributes(typeof(UnmanagedFunctionPointerAttribute), true);
							if (pointerAttributes == null || pointerAttributes.Length <= 1)
							{
								UnmanagedFunctionPointerAttribute pointerAttribute =
									pointerAttributes == null || pointerAttributes.Length == 0 ? null : (UnmanagedFunctionPointerAttribute)pointerAttributes[0];

								// A field that already holds a delegate is left untouched and is
								// not counted, so calling Assign again does not rebind it.
								if (field.GetValue(null) == null)
								{
									IntPtr entryPointAddr = GetProcAddress(library, entryPoint);
									// When the plain name is not exported, an A or W suffix is
									// tried; for example, with Unicode, "MessageBox" becomes
									// "MessageBoxW". A CharSet that is neither Ansi nor Unicode
									// leaves the address zero and ends in
									// EntryPointNotFoundException.
									if (entryPointAddr == IntPtr.Zero)
									{
										CharSet charset = CharSet.Auto;

										if (pointerAttribute == null || pointerAttribute.CharSet == CharSet.Auto)
										{
											int sysSize = Marshal.SystemDefaultCharSize;
											if (sysSize == 1)
											{
												charset = CharSet.Ansi;
											}
											else if (sysSize == 2)
											{
												charset = CharSet.Unicode;
											}
										}
										else
										{
											charset = pointerAttribute.CharSet;
										}

										switch (charset)
										{
											case CharSet.Ansi:
												entryPointAddr = GetProcAddress(library, String.Format("{0}A", entryPoint));
												break;
											case CharSet.Unicode:
												entryPointAddr = GetProcAddress(library, String.Format("{0}W", entryPoint));
												break;
										}

										if (entryPointAddr == IntPtr.Zero)
										{
											throw new EntryPointNotFoundException();
										}
									}

									Delegate d = Marshal.GetDelegateForFunctionPointer(entryPointAddr, field.FieldType);
									field.SetValue(null, d);
									loadedFields.Add(field);
								}
							}
						}
					}
				}

				// The library stays loaded whenever a delegate was bound, because those delegates
				// point into it.
				if (loadedFields.Count == 0)
				{
					FreeLibrary(library);
				}
			}
			catch
			{
				// Only the fields set in this call are cleared, so earlier bindings survive the
				// rollback.
				foreach (FieldInfo fieldinfo in loadedFields)
				{
					fieldinfo.SetValue(null, null);
				}

				FreeLibrary(library);
				throw;
			}
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class UnmanagedDllAttribute : Attribute
	{
		public string EntryPoint;

		public UnmanagedDllAttribute()
		{
			EntryPoint = String.Empty;
		}
	}
}
