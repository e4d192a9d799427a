/*
 * Stores a world's values as files and rebuilds saved objects from bytes. Vectors and floats are
 * written as raw binary, strings as UTF-8 text, and named or per-position objects go through
 * ObjectFormatter. Each ObjectFormatter value is a presence flag, a type name and a payload.
 * Reading a plain key with no file throws from File.OpenRead or File.ReadAllText, while GetData
 * and LoadChunk return null instead. Mode is cached after its first read but seed is not, and
 * ObjectFormatter.Read must consume bytes in exactly the order Write produced them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

namespace Blocksters.Terrain
{
	/// <summary>
	/// Persistence of a saved world: one file per key in the world's folder ("spawn.pos",
	/// "last.pos", "time.dat", "version", "seed", "mode", and named data such as "Plants",
	/// "Sign", "Vehicles"), per-position data under "data/" and changed chunks under "chunks/".
	/// Every write goes to disk at once.
	/// </summary>
	public class FileWorldPersistence : IWorldPersistence
	{
		/// <summary>
		/// Root directory of this world; every key, data and chunk path is combined under it.
		/// </summary>
		public readonly string folder;

		public FileWorldPersistence(string folder)
		{
			this.folder = folder;
			// Creates the world folder if it is absent; CreateDirectory leaves an existing folder
			// as it is.
			Directory.CreateDirectory(folder);
		}

		/// <summary>
		/// A key becomes a file name directly in the world folder, so "spawn.pos" maps to
		/// folder/spawn.pos.
		/// </summary>
		private string PathOf(string key)
		{
			return Path.Combine(folder, key);
		}

		/// <summary>
		/// Coordinates are joined with underscores, so (3, -1, 16) under "chunks" becomes
		/// folder/chunks/3_-1_16, and the separators keep (1, 23, 0) and (12, 3, 0) apart.
		/// </summary>
		private string PathOf(string dir, Vector3i p)
		{
			return Path.Combine(folder, dir, p.X + "_" + p.Y + "_" + p.Z);
		}

		/// <summary>
		/// Creates the parent folder first, so the first write under "data" or "chunks" succeeds;
		/// WriteAllBytes replaces any earlier file whole.
		/// </summary>
		private static void Write(string path, byte[] bytes)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, bytes);
		}

		/// <summary>
		/// Null until Mode is first read or set; after that it holds the value so the file is not
		/// read again.
		/// </summary>
		private WorldMode? mode;

		/// <summary>
		/// Read once from "mode" (Story when the world has none); the game asks for it often.
		/// </summary>
		public WorldMode Mode
		{
			get
			{
				if (mode == null)
				{
					// A missing "mode" file, or text that is not a WorldMode name, throws here and
					// falls back to Story, which is then cached like a parsed value.
					try
					{
						mode = (WorldMode)Enum.Parse(typeof(WorldMode), LoadString("mode"));
					}
					catch (Exception)
					{
						mode = WorldMode.Story;
					}
				}
				return mode.Value;
			}
			set
			{
				// The cache and the file are updated together so they agree.
				mode = value;
				Save("mode", value.ToString());
			}
		}

		public string seed
		{
			// Each read checks the file again; a world without a "seed" file uses its folder's
			// name, so a folder named Alpha gives the seed "Alpha".
			get { return File.Exists(PathOf("seed")) ? LoadString("seed") : Path.GetFileName(folder); }
			set { Save("seed", value); }
		}

		/// <summary>
		/// Reads the three floats x, y, z in the order Save(string, Vector3) wrote them; a missing
		/// file makes File.OpenRead throw.
		/// </summary>
		public Vector3 Load(string key)
		{
			using (BinaryReader r = new BinaryReader(File.OpenRead(PathOf(key))))
				return new Vector3(r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
		}

		public float LoadFloat(string key)
		{
			using (BinaryReader r = new BinaryReader(File.OpenRead(PathOf(key))))
				return r.ReadSingle();
		}

		/// <summary>
		/// Throws when the key has no file; the Mode getter catches this to fall back to Story.
		/// </summary>
		public string LoadString(string key)
		{
			return File.ReadAllText(PathOf(key));
		}

		public void Save(string key, Vector3 value)
		{
			MemoryStream ms = new MemoryStream();
			// The writer is closed before ToArray, which MemoryStream still allows after closing;
			// the file gets 12 bytes.
			using (BinaryWriter w = new BinaryWriter(ms))
			{
				w.Write(value.x);
				w.Write(value.y);
				w.Write(value.z);
			}
			Write(PathOf(key), ms.ToArray());
		}

		public void Save(string key, string value)
		{
			// GetBytes adds no byte-order mark, so the file holds only the text's own bytes.
			Write(PathOf(key), System.Text.Encoding.UTF8.GetBytes(value));
		}

		public void Save(string key, float value)
		{
			// Four bytes from BitConverter, the same length LoadFloat reads.
			Write(PathOf(key), BitConverter.GetBytes(value));
		}

		private static object Read(string path)
		{
			// A missing file means nothing was stored, so null is returned instead of an
			// exception.
			if (!File.Exists(path))
				return null;
			using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
				return ObjectFormatter.Read(r);
		}

		private static void WriteObject(string path, object data)
		{
			// The whole graph is built in memory first, so a write that throws midway, for example
			// on an unsupported primitive, leaves any existing file untouched.
			MemoryStream ms = new MemoryStream();
			using (BinaryWriter w = new BinaryWriter(ms))
				ObjectFormatter.Write(w, data);
			Write(path, ms.ToArray());
		}

		public object GetData(string name)
		{
			return Read(PathOf(name));
		}

		public void SetData(string name, object data)
		{
			// Named objects go to folder/name; GetData(name) returns null until this has run.
			WriteObject(PathOf(name), data);
		}

		public object GetData(Vector3i position)
		{
			return Read(PathOf("data", position));
		}

		public void SetData(Vector3i position, object data)
		{
			WriteObject(PathOf("data", position), data);
		}

		public void DeleteData(Vector3i position)
		{
			// After this, GetData for the position returns null.
			File.Delete(PathOf("data", position));
		}

		public byte[] LoadChunk(Vector3i origin)
		{
			string path = PathOf("chunks", origin);
			// Null when the chunk was never saved, so it has no changes on disk.
			return File.Exists(path) ? File.ReadAllBytes(path) : null;
		}

		public void SaveChunk(Vector3i origin, byte[] changes)
		{
			// Replaces the chunk's whole file with the given change bytes, whose layout is up to
			// the caller.
			Write(PathOf("chunks", origin), changes);
		}
	}

	/// <summary>
	/// Writes an object graph the way the engine's binary serializer did for [Serializable]
	/// types: every instance field, with the type name, so lists of abstract element types and
	/// classes without a parameterless constructor read back as they were. Shared references
	/// and cycles are not kept.
	/// </summary>
	internal static class ObjectFormatter
	{
		/// <summary>
		/// Writes a presence flag, then for non-null values the assembly-qualified type name and a
		/// payload chosen by kind; int 5 gives true, its type name and four bytes. Arrays are
		/// tested before IList, which they also implement, so they keep their element type and
		/// length.
		/// </summary>
		public static void Write(BinaryWriter w, object value)
		{
			if (value == null)
			{
				w.Write(false);
				return;
			}
			w.Write(true);
			Type type = value.GetType();
			w.Write(type.AssemblyQualifiedName);

			// Enums store their numeric value as a long, so every underlying type fits.
			if (type.IsEnum)
				w.Write(Convert.ToInt64(value));
			else if (value is string)
				w.Write((string)value);
			else if (value is DateTime)
				w.Write(((DateTime)value).ToBinary());
			else if (type.IsPrimitive || value is decimal)
				WritePrimitive(w, value);
			else if (value is Array)
			{
				Array array = (Array)value;
				w.Write(array.Length);
				foreach (object item in array)
					Write(w, item);
			}
			else if (value is IDictionary)
			{
				IDictionary dict = (IDictionary)value;
				w.Write(dict.Count);
				foreach (DictionaryEntry e in dict)
				{
					Write(w, e.Key);
					Write(w, e.Value);
				}
			}
			else if (value is IList)
			{
				IList list = (IList)value;
				w.Write(list.Count);
				foreach (object item in list)
					Write(w, item);
			}
			else
			{
				// Other objects store a field count, then each field's "DeclaringType.Field" label
				// and value, so a base field and a derived field with the same name stay separate.
				List<FieldInfo> fields = Fields(type);
				w.Write(fields.Count);
				foreach (FieldInfo f in fields)
				{
					w.Write(f.DeclaringType.Name + "." + f.Name);
					Write(w, f.GetValue(value));
				}
			}
		}

		/// <summary>
		/// Mirrors Write branch by branch; any difference in order shifts the stream and misreads
		/// every later value.
		/// </summary>
		public static object Read(BinaryReader r)
		{
			if (!r.ReadBoolean())
				return null;
			// Throws when the saved type name no longer resolves to a type.
			Type type = Type.GetType(r.ReadString(), true);

			if (type.IsEnum)
				return Enum.ToObject(type, r.ReadInt64());
			if (type == typeof(string))
				return r.ReadString();
			if (type == typeof(DateTime))
				return DateTime.FromBinary(r.ReadInt64());
			if (type.IsPrimitive || type == typeof(decimal))
				return ReadPrimitive(r, type);
			if (type.IsArray)
			{
				// Created at the saved length, with the element type taken from the array type,
				// then filled one element at a time.
				Array array = Array.CreateInstance(type.GetElementType(), r.ReadInt32());
				for (int i = 0; i < array.Length; i++)
					array.SetValue(Read(r), i);
				return array;
			}
			if (typeof(IDictionary).IsAssignableFrom(type))
			{
				// Dictionaries and lists need a parameterless constructor here, unlike plain
				// objects below.
				IDictionary dict = (IDictionary)Activator.CreateInstance(type);
				int count = r.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					// The key is read before its value, matching Write.
					object key = Read(r);
					dict[key] = Read(r);
				}
				return dict;
			}
			if (typeof(IList).IsAssignableFrom(type))
			{
				IList list = (IList)Activator.CreateInstance(type);
				int count = r.ReadInt32();
				for (int i = 0; i < count; i++)
					list.Add(Read(r));
				return list;
			}
			// No constructor or field initializer runs, so a field absent from the saved data
			// keeps its zero or null value, not its declared default.
			object obj = RuntimeHelpers.GetUninitializedObject(type);
			Dictionary<string, FieldInfo> byName = new Dictionary<string, FieldInfo>();
			foreach (FieldInfo f in Fields(type))
				byName[f.DeclaringType.Name + "." + f.Name] = f;
			int n = r.ReadInt32();
			for (int i = 0; i < n; i++)
			{
				string name = r.ReadString();
				object value = Read(r);
				FieldInfo f;
				// Saved fields that no longer exist on the type are read and dropped.
				if (byName.TryGetValue(name, out f))
					f.SetValue(obj, value);
			}
			return obj;
		}

		/// <summary>
		/// Walks from the type up through its bases, stopping before object; DeclaredOnly lists
		/// each field once at the level that declares it, and [NonSerialized] fields are left out.
		/// </summary>
		private static List<FieldInfo> Fields(Type type)
		{
			List<FieldInfo> fields = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsDefined(typeof(NonSerializedAttribute), false))
						fields.Add(f);
			return fields;
		}

		private static void WritePrimitive(BinaryWriter w, object value)
		{
			// Each case writes the width of its type, which ReadPrimitive reads back in the
			// matching case; pointer-sized primitives such as IntPtr reach the default and throw.
			switch (Type.GetTypeCode(value.GetType()))
			{
				case TypeCode.Boolean: w.Write((bool)value); break;
				case TypeCode.Byte: w.Write((byte)value); break;
				case TypeCode.SByte: w.Write((sbyte)value); break;
				case TypeCode.Char: w.Write((char)value); break;
				case TypeCode.Int16: w.Write((short)value); break;
				case TypeCode.UInt16: w.Write((ushort)value); break;
				case TypeCode.Int32: w.Write((int)value); break;
				case TypeCode.UInt32: w.Write((uint)value); break;
				case TypeCode.Int64: w.Write((long)value); break;
				case TypeCode.UInt64: w.Write((ulong)value); break;
				case TypeCode.Single: w.Write((float)value); break;
				case TypeCode.Double: w.Write((double)value); break;
				case TypeCode.Decimal: w.Write((decimal)value); break;
				default: throw new NotSupportedException("Cannot save a " + value.GetType());
			}
		}

		private static object ReadPrimitive(BinaryReader r, Type type)
		{
			switch (Type.GetTypeCode(type))
			{
				case TypeCode.Boolean: return r.ReadBoolean();
				case TypeCode.Byte: return r.ReadByte();
				case TypeCode.SByte: return r.ReadSByte();
				case TypeCode.Char: return r.ReadChar();
				case TypeCode.Int16: return r.ReadInt16();
				case TypeCode.UInt16: return r.ReadUInt16();
				case TypeCode.Int32: return r.ReadInt32();
				case TypeCode.UInt32: return r.ReadUInt32();
				case TypeCode.Int64: return r.ReadInt64();
				case TypeCode.UInt64: return r.ReadUInt64();
				case TypeCode.Single: return r.ReadSingle();
				case TypeCode.Double: return r.ReadDouble();
				case TypeCode.Decimal: return r.ReadDecimal();
				default: throw new NotSupportedException("Cannot read a " + type);
			}
		}
	}
}
